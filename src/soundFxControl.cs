using UnityEngine;

public class soundFxControl : MonoBehaviour {
    public AudioClip[] sfx;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void playSFX(int index)
    {
        // Index must lie within sfx; PlayOneShot lets clips overlap.
        audio.PlayOneShot(sfx[index]);
    }
}
