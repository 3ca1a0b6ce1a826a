/*
 * Drives pause, game-over and level-won states through shared staticData flags and Time.timeScale,
 * and draws the score. Space or Escape toggles pause until the game ends. Once gameOver or gameWon
 * is set, Update freezes time, shows the message and waits for the same keys to load the next
 * scene. A win with a new best score stores it and unlocks the next level.
 */
using UnityEngine;

public class pauseControl : MonoBehaviour {

    public GUIText pauseTXT;
    public GUISkin guiSkin;
    public bool goToEndGameScreen;

    void Start()
    {
        pauseTXT.enabled = false;
        staticData.ACTIVE = true;
	    print("CURRENT LEVEL"+staticData.currentLvl);
    }
	void OnGUI()
    {
        GUI.skin = guiSkin;
        GUI.Label(new Rect(Screen.width - 410, 10, 400, 40), "SCORE:0" + staticData.SCORE);
        if (!staticData.ACTIVE)
        {
            GUI.Label(new Rect(Screen.width / 2 - 80, Screen.height / 2 + 50, 160, 50), "PRESS SPACE");
        }
    }
	
    void doGameOverStuff()
    {
        // timeScale is global and outlasts scene loads, so it must be restored before leaving a
        // frozen scene.
        Time.timeScale = 1;

        if (!staticData.mute) { AudioListener.volume = staticData.masterVolume; }

        Application.LoadLevel("title");
    }

	void doGameWonStuff()
	{
		Time.timeScale = 1;
		PlayerPrefs.Save();
		
		if (!staticData.mute) { AudioListener.volume = staticData.masterVolume; }
		
		if(goToEndGameScreen)
		{
			staticData.ACTIVE = true;
			Application.LoadLevel("endScene");
		}
		else
		{
			Application.LoadLevel("levelSelect");
		}
	}

    void pauseUnpause()
    {
        staticData.ACTIVE = !staticData.ACTIVE;
        pauseTXT.enabled = !pauseTXT.enabled;
        // Flips between 1 and 0, freezing physics and timed gameplay while paused.
        Time.timeScale = 1 - Time.timeScale;
        // While paused, volume is set to 0.5 whatever the master volume; when muted it is left
        // alone.
        if (!staticData.mute) { AudioListener.volume = staticData.ACTIVE ? staticData.masterVolume : 0.5f; }
    }

	// Update is called once per frame
	void Update () {
	
        if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
        {
            // After the game ends the keys no longer toggle pause, so time stays frozen and the
            // press is handled by the blocks below instead.
            if (!staticData.gameOver && !staticData.gameWon) { pauseUnpause(); }
        }

        if (staticData.gameOver == true)
        {
            staticData.ACTIVE = false;
            Screen.lockCursor = false;
            pauseTXT.enabled = true;
            Time.timeScale = 0;
            pauseTXT.text = "GAME OVER";

            // Update still runs at timeScale 0, so key presses are still seen here.
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
            {
              	doGameOverStuff();
            }
        }

        if (staticData.gameWon == true)
        {
            // This runs every frame while won, but once the best equals SCORE the strict
            // comparison stops it repeating.
            if (staticData.SCORE > staticData.hiScores[staticData.currentLvl])
            {
                staticData.hiScores[staticData.currentLvl] = staticData.SCORE;
                print("staticData.hiScores[" + staticData.currentLvl + "] SET: " + staticData.hiScores[staticData.currentLvl]);
                     
                switch(staticData.currentLvl)
                {
                    // PlayerPrefs keys are numbered from 1 while currentLvl counts from 0;
                    // doGameWonStuff writes them to disk with PlayerPrefs.Save.
                    case 0: {staticData.lvl2won = true; PlayerPrefs.SetInt("hiscore1", staticData.SCORE); break; }
                    case 1: {staticData.lvl3won = true;PlayerPrefs.SetInt("hiscore2", staticData.SCORE); break; }
                    case 2: {staticData.ALL_WON = true;PlayerPrefs.SetInt("hiscore3", staticData.SCORE); break; }
                }   
            }

            staticData.ACTIVE = false;
            Time.timeScale = 0;
            Screen.lockCursor = false;
            pauseTXT.enabled = true;
            // Integer Range(0, 2) gives 0 or 1 per channel, so the text flickers among eight pure
            // colours, black included.
            pauseTXT.color = new Color(Random.Range(0, 2), Random.Range(0, 2), Random.Range(0, 2));
            pauseTXT.text = "LEVEL WON";

            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
            {
	            doGameWonStuff();
            }
        }
    }
}
