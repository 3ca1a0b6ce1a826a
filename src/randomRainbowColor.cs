using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class randomRainbowColor : MonoBehaviour {

    Color[] colors = new Color[7];
	// Use this for initialization
	void Start () {
        colors[0] = Color.red;
        colors[1] = Color.blue;
        colors[2] = Color.cyan;
        colors[3] = Color.green;
        colors[4] = Color.magenta;
        colors[5] = Color.yellow;
        colors[6] = Color.magenta;
        // The integer Range excludes its max, so i is 0..6 and always a valid index.
        int i = Random.Range(0, colors.Length); //gets a random index for the colors
        gameObject.GetComponent<SpriteRenderer>().color = colors[i];
	}
}
