using UnityEngine;

/// <summary>
/// Has no behaviour of its own; it only exists as a component on the object.
/// </summary>
public class particleExplosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
