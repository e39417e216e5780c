using UnityEngine;

public class Start_Image : MonoBehaviour {
    private Animator myAnim;
	// Use this for initialization
	void Start () {
        // GetComponentInParent also checks this object first. The Animator found needs a
        // "StartLevel" trigger.
        myAnim = GetComponentInParent<Animator>();
        myAnim.SetTrigger("StartLevel");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
