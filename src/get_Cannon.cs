/*
 * Destroys its own object when a collider tagged Get_Cannon enters.
 */
using UnityEngine;

public class get_Cannon : MonoBehaviour {	

    void OnTriggerEnter(Collider col){
        if (col.gameObject.tag == "Get_Cannon"){
            Destroy(gameObject);
        }
    }
}
