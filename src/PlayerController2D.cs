/*
 * Each physics step, sets the 2D rigidbody's velocity to the Horizontal and Vertical input axes
 * times maxSpeed.
 */
using UnityEngine;

public class PlayerController2D : MonoBehaviour {

    Rigidbody2D rbd2D;
    public float maxSpeed = 4f;
    
    void Start()
    {
        

        rbd2D = GetComponent<Rigidbody2D>();
    }

    
    void FixedUpdate()
    {

        float Horizontal = Input.GetAxis("Horizontal");
        float Vertical = Input.GetAxis("Vertical");

        rbd2D.velocity = new Vector2(Horizontal * maxSpeed, rbd2D.velocity.y);

        // This also resets any fall speed gravity added.
        rbd2D.velocity = new Vector2(rbd2D.velocity.x, Vertical * maxSpeed);

    }


}
