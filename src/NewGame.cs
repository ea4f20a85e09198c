using UnityEngine;

public class NewGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Logs the pointer position once per frame.
		print(Input.mousePosition.ToString());
	}
}
