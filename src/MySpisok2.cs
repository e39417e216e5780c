using UnityEngine;

/// <summary>
/// No fields or logic; attaching it adds no behaviour.
/// </summary>
public class MySpisok2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
