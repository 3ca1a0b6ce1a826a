using UnityEngine;

public class muteAudio : MonoBehaviour 
{
    
	// Use this for initialization
	void Start () 
	{
	    if (staticData.mute)
	    {
            AudioListener.volume = 0.0f;
	    }
    }
	
	// Update is called once per frame
	void Update () 
	{
        //mute and unmute
		if(Input.GetKeyDown(KeyCode.M))
	    {
            // M toggles between silence and full volume and stores the choice in staticData.mute
            // so it lasts across scenes.
            if (AudioListener.volume > 0.0f) 
	        {
                AudioListener.volume = 0.0f;
	            staticData.mute = true;
	        }
			else 
			{
	            AudioListener.volume = 1.0f;
	            staticData.mute = false;
                
	        }
	    }

	    // Reapplied every frame, so volume changes from other scripts cannot unmute while mute is
	    // on.
	    if (staticData.mute)
	    {
            AudioListener.volume = 0.0f;
	    }
	}
}
