/*
 * Oscillates the object from its Awake position along MoveAxes.
 */
using UnityEngine;

public class PingPongMotion : MonoBehaviour
{

    private Transform ThisTransform;
    private Vector3 OrigPos = Vector3.zero;
    public Vector3 MoveAxes = Vector3.zero;
    public float Distance = 3f;

    void Awake()
    {

        ThisTransform = GetComponent<Transform>();
        OrigPos = ThisTransform.position;

    }

    void FixedUpdate()
    {

        // PingPong climbs from 0 to Distance and back, so a Distance of 3 gives a 6-second cycle.
        ThisTransform.position = OrigPos + MoveAxes * Mathf.PingPong(Time.time, Distance);

    }

}
