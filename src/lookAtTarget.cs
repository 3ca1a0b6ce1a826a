/*
 * Turns this object every frame to face a target: the "City" object or the main camera when
 * flagged, else the assigned target, falling back to the "Robot" object.
 */
using UnityEngine;

public class lookAtTarget : MonoBehaviour {

    public Transform target;
    public bool CityIsTarget;
    public bool mainCamIsTarget;

	// Use this for initialization
	void Start () {
        if(CityIsTarget)
        {
            target = GameObject.FindGameObjectWithTag("City").transform;
        }
        else if(mainCamIsTarget)
        {
            target = Camera.main.transform;
        }

        if(target == null)
        {
            target = GameObject.FindGameObjectWithTag("Robot").transform;
        }
	}
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(target);
	}
}
