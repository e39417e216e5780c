using UnityEngine;

public class V13_Controller : MonoBehaviour {
    public float V13Speed;
    private Rigidbody rbd;
	// Use this for initialization
	void Awake () {
        rbd = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
        // Adds an impulse along -Z on every rendered frame, and this script sets no speed cap.
        rbd.AddForce(new Vector3(0, 0, -1) * V13Speed, ForceMode.Impulse);
	}
}
