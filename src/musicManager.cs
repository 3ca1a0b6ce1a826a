/*
 * Makes the persistent "GameMusic" object loop this scene's soundtrack at master volume, and
 * lowers its pitch to 0.2 while the game is paused.
 */
using UnityEngine;

public class musicManager : MonoBehaviour {

    public AudioClip soundtrack;
    private GameObject go;
    public float vol = 1.0f;
	// Use this for initialization
	void Awake ()
    {
	    vol = staticData.masterVolume;
        go = GameObject.Find("GameMusic");
        // Replacing only a different clip keeps a shared track playing uninterrupted across scene
        // loads.
        if(go.audio.clip != soundtrack)
        {
            go.audio.clip = soundtrack;
            go.audio.loop = true;
            go.audio.volume = vol;
            go.audio.Play();
        }
	}

    void Update()
    {
	    go.audio.pitch = staticData.ACTIVE ? 1 : 0.2f;
    }
}
