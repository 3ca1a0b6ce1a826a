using UnityEngine;
[RequireComponent(typeof(Transform))]
public class rotateEachFrame : MonoBehaviour {

    public Vector3 rotationAmountXYZ; //one vector3 holds 3 floats which will be the rotation amounts for X, Y and Z axis respectively
    bool rotating = true;
    /// <summary>
    /// When true, the amounts are degrees per second; otherwise they are degrees per frame and
    /// depend on frame rate.
    /// </summary>
    public bool secInsteadOfFrame;
	
	// Update is called once per frame
	void Update () {

        // Rotation also stops while the game is inactive, as well as through stopRotating.
        if(staticData.ACTIVE &&rotating)
        {
            if(secInsteadOfFrame)
            {
                transform.Rotate(rotationAmountXYZ * Time.deltaTime);
            }
            else
            {
                transform.Rotate(rotationAmountXYZ);
            }
        }

	}

	public void stopRotating()
	{
		rotating = false;
	}

	public void startRotating()
	{
		rotating = true;
	}
}
