/*
 * Handles a damage zone attached under an enemy. When a collider tagged Player enters, it spawns
 * V9_Dam at the zone's position, sets the parent V9_Health's health to zero and destroys the zone.
 */
using UnityEngine;

public class V9_Area_Ex : MonoBehaviour {

    V9_Health V9_H;
    public GameObject V9_Dam;

    void Start () {
        V9_H = GetComponentInParent<V9_Health>();
    }

    void OnTriggerEnter (Collider col){
        if(col.gameObject.tag == "Player")
        {
            Instantiate(V9_Dam, transform.position, transform.rotation);
            // V9_Health checks for death only inside its own OnTriggerEnter, so zero health here
            // takes effect on the next trigger that component receives.
            V9_H.virushealth = 0;
            Destroy(gameObject);
        }
    }
}
