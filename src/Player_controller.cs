/*
 * Steers a Rigidbody sideways from the cross-platform Horizontal axis and banks it by its sideways
 * speed.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class Player_controller : MonoBehaviour {

    Vector3 pos;

    public float maxSpeed = 4;
    public float tilt;

    private Rigidbody rbd;

	void Start ()
    {
        

        rbd = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {

        float movement = CrossPlatformInputManager.GetAxis("Horizontal");
        rbd.velocity = new Vector3(movement * maxSpeed, rbd.velocity.y, rbd.velocity.z);
        // Yaw stays at 180; roll is velocity.x times tilt, so an axis of 1, maxSpeed 4 and tilt 5
        // give 20 degrees.
        rbd.rotation = Quaternion.Euler(0, 180.0f, rbd.velocity.x * tilt);

    }

}
