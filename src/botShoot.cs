/*
 * Fires projectiles forward while the left mouse button is held and staticData.ACTIVE is set, at
 * most one every fireRate seconds, timed by rateCounter. Pickups change it: startSpeedBoost lowers
 * fireRate for a while through a coroutine, and startBigBullets makes bullets three times larger
 * and spawned further ahead for 15 s.
 */
using UnityEngine;
using System.Collections;

public class botShoot : MonoBehaviour {

    public float fireRate;
    public int speedOfProjectile;
    public Transform projectile;
    public Vector3 offsetLaunch;
    private soundFxControl sfxControl;
    public enum Direction { up, down, left, right };
    public Direction fireDirection = Direction.up;

    private float rateCounter;
    bool firing;
    bool bigBullets;
    Vector3 bigbulletOffset = new Vector3(0, 0, 2f);
    private float bigBulletTime;
    int maxBigBulletTime = 15;

    private void Start()
    {
        sfxControl = GameObject.FindGameObjectWithTag("gameMusic").GetComponent<soundFxControl>();
        // Starting the counter full means the first click fires at once.
        rateCounter = fireRate;
        firing = false;

    }
    IEnumerator speedBoost(float boostAmount, float timeToLast)
    {
        
        // Once the interval is at or below 0.05, or the boost would take it to 0 or below, the boost
        // is shrunk so the interval drops to 0.01 and stays positive. For example, 0.05 with boost
        // 0.04 gives 0.01.
        if (fireRate <= 0.05f || boostAmount >= fireRate) { boostAmount = fireRate - 0.01f; }
        
        // The same boostAmount is added back after timeToLast, so overlapping boosts each undo
        // only their own change: 0.5 boosted by 0.2 runs at 0.3, then returns to 0.5.
        fireRate -= boostAmount;
        print("FIRE RATE CHANGED: "+fireRate);
        yield return new WaitForSeconds(timeToLast);
        fireRate += boostAmount;
        print("FIRE RATE BACK: " + fireRate);
    }

    public void startSpeedBoost(float boostAmount, float timeToLast)
    {
        StartCoroutine(speedBoost(boostAmount, timeToLast));
    }

    public void startBigBullets()
    {
        bigBullets = true;
        // A second pickup restarts the 15 s countdown rather than adding to it.
        bigBulletTime = maxBigBulletTime;
    }

	// Update is called once per frame
	void Update ()
    {
        if(staticData.ACTIVE)
        {
            if (Input.GetMouseButton(0)) //0 is left click
            {
                firing = true;
                fireDirection = Direction.up;
            }
            else
            {
                firing = false;
            }

            // The counter also fills while the button is up, so after an idle moment the next
            // click fires immediately.
            if (rateCounter >= fireRate && firing == true)
            {
                rateCounter = 0;
                sfxControl.playSFX(1);
                Transform bullet = (Transform) Instantiate(projectile);
               
                Vector3 ofset;
                if (bigBullets)
                {
                    ofset = offsetLaunch + bigbulletOffset;
                }
                else
                {
                    ofset = offsetLaunch;
                }
                
                
                // The offset is rotated into the bot's facing, so the bullet spawns in front of it
                // whatever its orientation.
                bullet.position = transform.position + transform.rotation*ofset; //current position in world space + any therotation of where the prefab holding this script is pointing

                if(bigBullets)
                {
                    bullet.transform.localScale = new Vector3(3, 3, 3);
                }

                if (fireDirection == Direction.up)
                {
                    bullet.rigidbody.velocity = transform.forward * speedOfProjectile;
                }
            }
            else
            {
                rateCounter += Time.deltaTime;
            }

            // This countdown runs only while ACTIVE, so pausing freezes the remaining big-bullet
            // time.
            if(bigBulletTime > 0.0f)
            {
                bigBulletTime -= Time.deltaTime;
                if(bigBulletTime <= 0)
                {
                    bigBulletTime = 0;
                    bigBullets = false;
                }
            }

        }
    }
}
