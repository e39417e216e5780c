/*
 * Fires Virus_Act on the nearest Animator on this object or a parent, then destroys this trigger,
 * so it acts only once.
 */
using UnityEngine;

public class Trigger_Active_V4 : MonoBehaviour {
    private Animator myAnim;
	// Use this for initialization
	void Start () {
        myAnim = GetComponentInParent<Animator>();
	}
    private void OnTriggerEnter(Collider trig)
    {
        if(trig.gameObject.tag == "Bullet_Kill")
        {
            myAnim.SetTrigger("Virus_Act");
            Destroy(gameObject);
        }
    }
}
