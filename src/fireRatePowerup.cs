/*
 * On contact with an object tagged "Robot", plays sound 4, asks that object's botShoot to cut its
 * fire interval by HowMuchBoost for HowMuchTime seconds, then removes itself.
 */
using UnityEngine;

public class fireRatePowerup : MonoBehaviour {

    public float HowMuchBoost;
    public float HowMuchTime;
    private soundFxControl sfxControl;

	// Use this for initialization
	void Start () {
        sfxControl = GameObject.FindGameObjectWithTag("gameMusic").GetComponent<soundFxControl>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Robot")
        {
            sfxControl.playSFX(4);
            // The coroutine runs on the robot's botShoot, so the rate is still restored after this
            // pickup is destroyed.
            other.gameObject.GetComponent<botShoot>().startSpeedBoost(HowMuchBoost, HowMuchTime);
            Destroy(this.gameObject);
        }
    }
}
