using UnityEngine;

public class StartLevel : MonoBehaviour {
    private GameObject theSubmarina;
    public GameObject Submarina;
	// Use this for initialization
	void Start () {
        // Needs an active object named exactly "Submarina_3"; otherwise Find returns null. That
        // submarine is moved onto this marker when the level starts.
        theSubmarina = GameObject.Find("Submarina_3");
        theSubmarina.transform.position = gameObject.transform.position;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
