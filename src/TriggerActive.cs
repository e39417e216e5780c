/*
 * Fires Virus_Act on this object's own Animator when a Bullet_Kill collider enters.
 */
using UnityEngine;

public class TriggerActive : MonoBehaviour {
    private Animator myAnim;
	// Use this for initialization
	void Start () {
        myAnim = GetComponent<Animator>();
	}
	
	void OnTriggerEnter (Collider trig) {
        if(trig.gameObject.tag == "Bullet_Kill") {
            myAnim.SetTrigger("Virus_Act");
        }
    }
}
