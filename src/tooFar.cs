/*
 * Warns while the robot is farther than maxDistanceFromOrigin from the world origin and play is
 * active, and damages it by 1 per frame beyond the extra safePadding.
 */
using UnityEngine;

[RequireComponent (typeof(GUIText))]
public class tooFar : MonoBehaviour {
	private Transform robot;
	public int maxDistanceFromOrigin;
	public int safePadding;
    private soundFxControl sfxControl;
	// Use this for initialization
	void Start () {
        sfxControl = GameObject.FindGameObjectWithTag("gameMusic").GetComponent<soundFxControl>();
		robot = GameObject.FindGameObjectWithTag ("Robot").transform;
		guiText.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Vector3.Distance (Vector3.zero, robot.position) > maxDistanceFromOrigin && staticData.ACTIVE) {
            // Plays the sound only when the warning first appears.
            if (!guiText.enabled) { sfxControl.playSFX(6); }
			guiText.enabled = true;
			// Integer ranges give each channel 0 or 1, so the text flickers between pure colours.
			guiText.color = new Color (Random.Range(0,2),Random.Range(0,2),Random.Range(0,2));
			if(Vector3.Distance (Vector3.zero, robot.position) > maxDistanceFromOrigin + safePadding){
				robot.GetComponent<RobotLogic>().takeDamage(1);
			}
						
		} else {
			guiText.enabled = false;		
		}
		
	}
}
