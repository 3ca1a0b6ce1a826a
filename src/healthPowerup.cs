/*
 * When an object tagged "Robot" enters the trigger, refills that robot's health to its maximum
 * through RobotLogic.moreHealth, plays sound 4 and removes this pickup.
 */
using UnityEngine;

public class healthPowerup : MonoBehaviour {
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
        if(other.tag == "Robot")
        {
            other.gameObject.GetComponent<RobotLogic>().moreHealth();
            sfxControl.playSFX(4);
            Destroy(this.gameObject);
        }
    }
}
