/*
 * Wakes an enemy through its parent's Animator. A collider tagged Bullet_Kill triggers the
 * activation animation, and after awake seconds the walk animation follows.
 */
using UnityEngine;
using System.Collections;

public class V9_Trig_Act : MonoBehaviour {

    public float awake;

    Animator myAnim;

    void Start () {
        myAnim = GetComponentInParent<Animator>();
    }

    void OnTriggerEnter(Collider trig){
        if(trig.gameObject.tag == "Bullet_Kill")
        {
            myAnim.SetTrigger("Virus_Act");
            // Each Bullet_Kill entry starts a separate coroutine, so several entries queue several
            // walk triggers.
            StartCoroutine("Time_to_Awake");
        }
    }
    IEnumerator Time_to_Awake()
    {
        yield return new WaitForSeconds(awake);
        myAnim.SetTrigger("Virus_Walk");
    }
}
