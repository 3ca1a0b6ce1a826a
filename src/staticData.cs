/*
 * Holds game-wide state in static fields shared by every script. Start loads or seeds three stored
 * high scores, derives unlock flags from them, and resets the per-run counters once; OnDestroy
 * clears the guard so the next instance resets them again.
 */
using UnityEngine;

public class staticData : MonoBehaviour {
    public static int SCORE;
	public static int HEALTH_MAX = 100;
	public static int XP_TOTAL;
	public static int currentLvl = 1;
	public static float masterVolume = 0.8f;
	public static int[] hiScores = new int[3];
	public static bool ACTIVE = true;
    public static bool LOADING = false;
	public static bool ALL_WON = false;
   
    public static int BASES_KILLED;
	public static bool initialized = false;
    public static bool gameOver = false;
    public static bool gameWon = false;
    public static bool mute = false;
	public static bool lvl2won = false;
	public static bool lvl3won=false;
    public static bool ROBUDDY = false;
	// Use this for initialization
	void Start ()
    {
        //GET HIGHSCORES FROM PERSISTANT STORAGE
        if (PlayerPrefs.HasKey("hiscore1")) {
			hiScores[0] = PlayerPrefs.GetInt("hiscore1");
			Debug.Log("PLAYER HAD HIGHSCORE DATA: " + hiScores[0]);
			// Any stored score above zero, such as 250, sets the flag; zero leaves it as it was.
			if(hiScores[0]>0){lvl2won = true;}
		} else {
            // With no stored key, the current value, zero on a fresh run, is written so the key
            // exists next time.
            PlayerPrefs.SetInt("hiscore1", hiScores[0]);
            Debug.Log("NO HIGHSCORE DATA: " + hiScores[0]);
        }

		//GET HIGHSCORES FROM PERSISTANT STORAGE
		if (PlayerPrefs.HasKey("hiscore2")) {
			hiScores[1] = PlayerPrefs.GetInt("hiscore2");
			if(hiScores[1]>0) {lvl3won = true;}
        } else {
            PlayerPrefs.SetInt("hiscore2", hiScores[1]);
        }

		//GET HIGHSCORES FROM PERSISTANT STORAGE
		if (PlayerPrefs.HasKey("hiscore3")) {
			hiScores[2] = PlayerPrefs.GetInt("hiscore3");
            if (hiScores[2] > 0) { ALL_WON = true; }
        } else {
            PlayerPrefs.SetInt("hiscore3", hiScores[2]);
        }

        // The three scores count together: 4000 + 3500 + 2500 = 10000 sets ROBUDDY, which is only
        // ever set true here.
        if (hiScores[0] + hiScores[1] + hiScores[2]  >= 10000) { ROBUDDY = true; }

        if (!initialized)
        {
            BASES_KILLED = 0;
            gameOver = false;
            gameWon = false;
            SCORE = 0;
            XP_TOTAL = 0;
            ACTIVE = true;
            initialized = true;
        }

    }
	
	// Update is called once per frame
	void Update ()
    {

	
	}
	void OnDestroy() {initialized = false;}
}
