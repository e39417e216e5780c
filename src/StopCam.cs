using UnityEngine;

public class StopCam : MonoBehaviour {
    private cam_Mover stopCam;
	// Use this for initialization
	void Start () {
        // The cam_Mover must be on this object or one of its parents.
        stopCam = GetComponentInParent<cam_Mover>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "CamStop")
        {
            // Stops the camera when a "CamStop" trigger is touched. Nothing here sets the speed
            // back.
            stopCam.speed = 0;
        }
    }
}
