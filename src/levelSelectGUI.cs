/*
 * Level-select screen drawn with immediate-mode GUI. Start unpauses the shared state, labels the
 * buttons from the unlock flags, and turns on ROBUDDY when the three best scores total at least
 * 10000. OnGUI draws three level buttons, each level's best score and a back button. Choosing a
 * level records its index in staticData.currentLvl, which pauseControl uses to pick the hiScores
 * slot and the next unlock, then loads that scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSelectGUI : MonoBehaviour {

    public GUISkin levelSkin;
    public GameObject loadingThing;

    string lvl1name;
    string lvl2name;
    string lvl3name;

	// Use this for initialization
	void Start () {
        loadingThing.SetActive(false);
	    staticData.ACTIVE = true;
        lvl1name = "Charr Cluster";
        // Locked levels still get a button, labelled [LOCKED].
        lvl2name =  staticData.lvl2won ?  "Renegade Cluster" :  "[LOCKED]";
        lvl3name = staticData.lvl3won ? "Unichronos Cluster" : "[LOCKED]";

	    // For example 4000 + 3500 + 2500 = 10000 unlocks the companion; the flag is only ever set
	    // here, never cleared.
	    if(staticData.hiScores[0] + staticData.hiScores[1] + staticData.hiScores[2] >= 10000)
	    {
		    staticData.ROBUDDY = true;
	    }
	}
	
	void OnGUI () {
        GUI.skin = levelSkin;

        // Buttons are 180 by 100, centred at 20%, 50% and 80% of the width, hence the -90 and -50.
        if(GUI.Button(new Rect((Mathf.RoundToInt(Screen.width * 0.2f)) - 90, Screen.height / 2 - 50, 180, 100), lvl1name))
        {
            loadingThing.SetActive(true);
             staticData.currentLvl = 0;
            Application.LoadLevel("gen1");
        }

        // GUI.Button is evaluated before the unlock flag, so a locked button is still drawn but
        // clicking it does nothing.
        if (GUI.Button(new Rect(Screen.width / 2 - 90, Screen.height / 2 - 50, 180, 100), lvl2name) && staticData.lvl2won)
        {
            loadingThing.SetActive(true);
            staticData.currentLvl = 1;
            Application.LoadLevel("gen2");
        }

        if (GUI.Button(new Rect((Mathf.RoundToInt(Screen.width * 0.8f)) - 90, Screen.height / 2 - 50, 180, 100), lvl3name) && staticData.lvl3won)
        {
            loadingThing.SetActive(true);
            staticData.currentLvl = 2;
            Application.LoadLevel("gen3");
        }

	    GUI.Label(new Rect((Mathf.RoundToInt(Screen.width * 0.8f)) - 110, Screen.height / 2 - 75, 200, 100), "HISCORE:0" + staticData.hiScores[2]);
	    
	    GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 + 50, 200, 100), "HISCORE:0" + staticData.hiScores[1]);
	    GUI.Label(new Rect((Mathf.RoundToInt(Screen.width * 0.2f)) - 110, Screen.height / 2 - 75, 200, 100), "HISCORE:0" + staticData.hiScores[0]);

        if (GUI.Button(new Rect(10, Screen.height - 60, 100, 50), "BACK"))
        {
	        loadingThing.SetActive(true);
            Application.LoadLevel("title");
        }

	    if(staticData.ROBUDDY)
	    {
		    GUI.Label(new Rect(Screen.width / 2 - 150, Screen.height - 40, 300, 30), "ROBUDDY ACTIVATED");
	    }
	}
}
