using UnityEngine;

/// <summary>
/// Moves straight at the target at speed units per second. MoveTowards never overshoots the target.
/// </summary>
public class moveTowardsTarget : MonoBehaviour {
    public Transform target;
    public bool targetIsRobot;
    public bool targetIsCity;
    public float speed;

	// Use this for initialization
	void Start () {
        if(targetIsRobot)
        {
            target = GameObject.FindGameObjectWithTag("Robot").transform;
        }

        // If both flags are set, the City wins because it is assigned last.
        if (targetIsCity)
        {
            target = GameObject.FindGameObjectWithTag("City").transform;
        }
	}
	
	// Update is called once per frame
	void Update () {
        //ensures a target is there. to be safe
        if (target != null)
        {
            //speed taken into consideration
            float moveSpeed = speed * Time.deltaTime;
            //move to the target. direction calculated automatically, MoveTowards makes sure it doesnt go past
            transform.position = Vector3.MoveTowards(transform.position, target.position, moveSpeed);
        }
	}
}
