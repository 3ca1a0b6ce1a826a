/*
 * Tracks the player robot's health, a timed shield, XP and treasure pickups, and pushes each
 * health change to the health bar. Start keeps the larger of healthMax and the shared
 * staticData.HEALTH_MAX and fills health to it. While staticData.ACTIVE, Update flags game over at
 * zero health, ages the shield and adds one point every five seconds. Pickup scripts call
 * setShieldActive and moreHealth, and takeDamage ignores hits while the shield is up.
 */
using UnityEngine;
using System.Collections;

public class RobotLogic : MonoBehaviour {

    public int healthMax;
    public GameObject shield;
    public GameObject redThing;
    public GameObject greenThing;
    public GameObject robuddy;

    public AudioClip hurtSound;
    public healthBar HBAR;

    private bool shieldActive;
    public float shieldTime;

    private soundFxControl sfxCtrl;
    private int XPtotal = 0;
    private int health;
    private float timer;
    private float healthRegenTimer;

	// Use this for initialization
	void Start ()
    {
		// The companion object is shown only when staticData.ROBUDDY is set, which the
		// level-select screen does once the best scores are high enough.
		if(staticData.ROBUDDY){robuddy.SetActive(true);}
		else{robuddy.SetActive(false);}
		
        sfxCtrl = GameObject.FindWithTag("gameMusic").GetComponent<soundFxControl>();
        redThing.SetActive(false);
        greenThing.SetActive(false);
        shield.SetActive(false);
        shieldActive = false;

	    // The larger value wins and is shared: healthMax 150 against HEALTH_MAX 100 raises the
	    // shared value to 150, while healthMax 80 against 100 becomes 100.
	    if(healthMax > staticData.HEALTH_MAX)
	    {
		    staticData.HEALTH_MAX = healthMax;
	    }
		else
		{
        	healthMax = staticData.HEALTH_MAX;
		}
		health = healthMax;

	}
	
	// Update is called once per frame
	void Update ()
    {
        if (staticData.ACTIVE == true)
        {
		    if(health <= 0)
		    {
			    staticData.gameOver = true;
		    }

            shieldStuff();
            healthRegenTimer += Time.deltaTime;
            if(healthRegenTimer > 5)
            {
                healthRegen();
                healthRegenTimer = 0;
            }
        }
	}

    public void takeDamage(int dmg)
    {
        if(!shieldActive)
        {
            audio.PlayOneShot(hurtSound);
            // Health is floored at 0 rather than going negative, so health 3 hit for 5 ends at 0.
            if(health >= dmg)
            {
                health -= dmg;
            }
            else
            {
                health = 0;
            }
            StartCoroutine(flashRed());
            HBAR.setHealthBar(health);
        }
    }

    IEnumerator flashRed()
    {
        redThing.SetActive(true);
        yield return new WaitForSeconds(.2f);
        redThing.SetActive(false);
    }

    IEnumerator flashGreen()
    {
        greenThing.SetActive(true);
        yield return new WaitForSeconds(.4f);
        greenThing.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "XP")
        {
            Destroy(other.gameObject);
            XPtotal += 10;
            // The shared total is overwritten with this robot's running total, not added to.
            staticData.XP_TOTAL = XPtotal;
        }
        if (other.tag == "treasure")
        {
			Destroy(other.gameObject);
            sfxCtrl.playSFX(8);
            staticData.SCORE += 1000;
        }
    }

    public void setShieldActive()
    {
        if(!shieldActive)
        {
            shieldActive = true;
            shield.SetActive(true);
        }
        else
        {
            // Picking up a shield while one is active extends it instead: with shieldTime 10 and 4
            // s elapsed, timer drops to -6, leaving 16 s.
            increaseShieldTime(shieldTime);
        }
           
    }

    public void increaseShieldTime(float timeAmount)
    {
        // The timer counts up and may go negative here, because the shield ends only when it
        // passes shieldTime.
        timer -= timeAmount;
    }

    public void moreHealth()
    {
        health = healthMax;
        StartCoroutine(flashGreen());
        HBAR.setHealthBar(health);
    }

    private void healthRegen()
    {
        health++;
        if(health > healthMax)
        {
            health = healthMax;
        }
        HBAR.setHealthBar(health);
    }

    

    private void shieldStuff()
    {
        if (shieldActive == true)
        {
            timer += Time.deltaTime;


            if (timer > shieldTime )
            {
                // Resetting to 0 lets the next shield start with a full shieldTime.
                timer = 0;
                shieldActive = false;
                shield.SetActive(false);
            }
        }
    }
}
