using UnityEngine;

/// <summary>
/// Loadout held as plain integers; nothing here validates or saves them.
/// </summary>
public class MyPrefs : MonoBehaviour {

    public int myWeap;
    public int mySWeap;
    public int myCannon;
    public int myHealth;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
