/*
 * Shifts its object by speed units along its local X every frame.
 */
using UnityEngine;

public class move_Direction : MonoBehaviour {

    public float speed = 1;

    void Update () {
        transform.Translate(speed, 0f, 0f);
	}
}
