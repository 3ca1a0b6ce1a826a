/*
 * On contact with an object tagged "Robot", gives it big bullets for 15 s through
 * botShoot.startBigBullets, plays sound 4 and removes itself.
 */
using UnityEngine;

public class sizePowerup : MonoBehaviour {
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
            other.gameObject.GetComponent<botShoot>().startBigBullets();
            sfxControl.playSFX(4);
            Destroy(this.gameObject);
        }
    }
}
