/*
 * On contact with an object tagged "Robot", turns its shield on, or extends an active one, through
 * RobotLogic.setShieldActive, plays sound 4 and removes itself.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class shieldPowerup : MonoBehaviour {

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
            other.gameObject.GetComponent<RobotLogic>().setShieldActive();
            sfxControl.playSFX(4);
            Destroy(this.gameObject);
        }
    }
}
