/*
 * Lowers v14_Health by a separate damage value for each weapon tag and plays V14_Hit. On the first
 * entry that takes health to zero or below, it plays V14_Die, spawns blood and destroys the object
 * after time_to_Die seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class V14_Health : MonoBehaviour {
    public int v14_Health;
    public GameObject virusBlood;
    public Transform spawnPoint;
    private Animator myAnim;
    private bool isDead;
    public int gunDamage = 1;
    public int gunDamage2 = 1;
    public int rokDamage = 3;
    public int orbDam = 1;
    public float time_to_Die = 1;
	// Use this for initialization
	void Start () {
        myAnim = GetComponent<Animator>();
	}
	void OnTriggerEnter(Collider col) {
        // Bullet_Kill plays two animations and deals no damage.
        if (col.gameObject.tag == "Bullet_Kill")
        {
            myAnim.SetTrigger("Virus_Act");
            myAnim.SetTrigger("V14_Dam");
        }
        if (col.gameObject.tag == "Gun")
        {
            v14_Health -= gunDamage;
            myAnim.SetTrigger("V14_Hit");
        }
        if (col.gameObject.tag == "Gun2")
        {
            v14_Health -= gunDamage2;
            myAnim.SetTrigger("V14_Hit");

        }
        if (col.gameObject.tag == "Roket")
        {
            v14_Health -= rokDamage;
            myAnim.SetTrigger("V14_Hit");

        }
        if (col.gameObject.tag == "Orb")
        {
            v14_Health -= orbDam;
            myAnim.SetTrigger("V14_Hit");

        }
        // isDead keeps later hits from starting more coroutines. V15_Birth polls v14_Health, so
        // the delay before destruction gives it time to react.
        if (v14_Health <= 0 && !isDead)
        {
            isDead = true;
            myAnim.SetTrigger("V14_Die");
            Instantiate(virusBlood, spawnPoint.position, spawnPoint.rotation);
            StartCoroutine("Time_to_Die");
        }
        // KillZone destroys the object at once, even during the death delay.
        if (col.gameObject.tag == "KillZone")
        {
            Destroy(gameObject);
        }
    }
    IEnumerator Time_to_Die()
    {
        yield return new WaitForSeconds(time_to_Die);
        Destroy(this.gameObject);

    }
}
