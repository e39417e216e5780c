/*
 * Moves its object by speed units along its own Y axis each physics step, regardless of frame
 * time.
 */
using UnityEngine;

public class cam_Mover : MonoBehaviour {

    public float speed = 1;


	void FixedUpdate () {
        transform.Translate(0, speed, 0);
	}
}
