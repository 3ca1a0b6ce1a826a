using UnityEngine;

/// <summary>
/// Shows the Robot's health by scaling the bar's width to health / HEALTH_MAX.
/// </summary>
public class healthBar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void setHealthBar(int health)
    {
        Vector3 scale = transform.localScale;
        scale.x = (float)health / staticData.HEALTH_MAX;
        transform.localScale = scale;
    }
}
