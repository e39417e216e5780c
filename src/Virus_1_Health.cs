/*
 * Keeps an enemy's health from trigger entries. Gun, Gun2, Roket and Orb colliders each subtract
 * their own damage field and set the hit trigger. When health first reaches zero or below, the
 * death trigger fires, a bonus roll is stored, blood spawns at bloodSpawn, and the object is
 * destroyed after time_to_Die seconds. A KillZone collider destroys it without delay.
 */
using UnityEngine;
using System.Collections;

public class Virus_1_Health : MonoBehaviour {

    public Transform bloodSpawn;
    public GameObject virusBlood;
    public int virushealth = 1;
    public int gunDamage = 1;
    public int gunDamage2 = 1;
    public int rokDamage = 1;
    public int orbDam = 1;

    public int BonusInt;
    public GameObject bonusH;

    public float time_to_Die = 1f;

    Animator myAnim;
    bool isDead;

	void Start () {
        myAnim = GetComponent<Animator>();
	}

    void OnTriggerEnter(Collider col){
       
        if(col.gameObject.tag == "Gun")
        {
            // With the defaults, health 1 and damage 1, one hit of any weapon tag brings health to
            // 0 and triggers death on this same call.
            virushealth = virushealth - gunDamage;
            myAnim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Gun2")
        {
            virushealth = virushealth - gunDamage2;
            myAnim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Roket")
    {
      virushealth = virushealth - rokDamage;
      myAnim.SetTrigger("Virus_Hit");
    }
        if (col.gameObject.tag == "Orb")
      {
        virushealth = virushealth - orbDam;
        myAnim.SetTrigger("Virus_Hit");
      }
        // Runs once, on the first trigger at or below zero health.
        if (virushealth <= 0 && !isDead)
        {
            isDead = true;
            myAnim.SetTrigger ("Virus_Die");
            // The integer form of Random.Range never returns its maximum, so the value is 1 to 9
            // and 5 comes up one time in nine.
            BonusInt = Random.Range(1, 10);
            Instantiate(virusBlood, bloodSpawn.position, bloodSpawn.rotation);
            // The string passed to StartCoroutine must match the coroutine's method name below.
            StartCoroutine("Time_to_Die");
        }
        // Uses the stored roll on every trigger; cleared once its bonus spawns.
        if(BonusInt == 5)
        {
            Instantiate(bonusH, bloodSpawn.position, bloodSpawn.rotation);
            BonusInt = 0;
        }
        if(col.gameObject.tag == "KillZone")
        {
            Destroy(gameObject);
        }

  }

    IEnumerator Time_to_Die(){
       
        yield return new WaitForSeconds(time_to_Die);
        Destroy(this.gameObject);
    }
}
