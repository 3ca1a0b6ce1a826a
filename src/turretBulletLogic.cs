/*
 * Turret projectile that removes itself after TimeTillDestroy seconds or on touching ground, a
 * shield or the robot, exploding on ground and robot and damaging the robot.
 */
using UnityEngine;

[RequireComponent (typeof(Collider))]
public class turretBulletLogic : MonoBehaviour
{
    public int TimeTillDestroy;
    public int damage;
	public GameObject fullexplosion;
    private float timer;
	// Use this for initialization
	void Start () {
        // A zero or negative setting falls back to 3 seconds.
        if (TimeTillDestroy <= 0)
            TimeTillDestroy = 3;
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        if (timer > TimeTillDestroy)
            Destroy(gameObject);
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ground"){
			Instantiate(fullexplosion,transform.position,Quaternion.identity);
			Destroy(gameObject);
		}
		
		// Shields absorb the bullet with no explosion or damage.
		if (other.tag == "Shield") {
			Destroy(gameObject);
		}

        if (other.tag == "Robot")
        {
			Instantiate(fullexplosion,transform.position,Quaternion.identity);
            other.gameObject.GetComponent<RobotLogic>().takeDamage(damage);
            Destroy(gameObject);
        }
    }
}
