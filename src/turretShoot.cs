/*
 * Periodically spawns the shootee prefab at the turret, aims it at the target, the robot by
 * default, and sets its velocity to particleSpeed along that direction while play is active.
 */
using UnityEngine;

public class turretShoot : MonoBehaviour {
	public GameObject shootee;
	public Transform target;
	public float particleSpeed;
	public float fireDelayTime;
    public bool offsetY5;
	private float timer;
	// Use this for initialization
	void Start () {
		if (target == null) {
			target = GameObject.FindGameObjectWithTag("Robot").GetComponent<Transform>();
		}
		// A random negative start, e.g. -1.2 for a 2 second delay, first fires after 3.2 seconds,
		// staggering turrets.
		timer = Random.Range (-1 * fireDelayTime, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (staticData.ACTIVE) { 
		timer += Time.deltaTime;
			if(timer > fireDelayTime){
				timer = 0;
                GameObject shootobj;
                if (offsetY5)
                    shootobj = (GameObject)Instantiate(shootee, transform.position + new Vector3(0, 5, 0), Quaternion.identity);
                else
                    shootobj = (GameObject)Instantiate(shootee, transform.position, Quaternion.identity);
				shootobj.transform.LookAt(target);
				shootobj.rigidbody.velocity = shootobj.transform.forward.normalized*particleSpeed;
				
			}
		}
	}
}
