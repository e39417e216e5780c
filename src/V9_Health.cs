/*
 * Tracks an enemy's health from trigger entries. A collider tagged Gun, Gun2, Roket or Orb
 * subtracts that weapon's damage field and plays the hit animation. The first time health reaches
 * zero or below, the enemy plays its death animation, rolls for a bonus pickup, spawns blood at
 * bloodSpawn and destroys itself after time_to_Die seconds. A collider tagged KillZone destroys it
 * at once.
 */
using UnityEngine;
using System.Collections;

public class V9_Health : MonoBehaviour {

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
            // Hits that arrive after death still subtract damage and replay the hit animation,
            // because isDead only guards the death branch below.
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
            // The integer overload of Random.Range excludes its maximum, so the roll is 1 to 9 and
            // a bonus drops one time in nine.
            BonusInt = Random.Range(1, 10);
            Instantiate(virusBlood, bloodSpawn.position, bloodSpawn.rotation);
            // The coroutine is started by its name as a string, so the text must match the method
            // name exactly.
            StartCoroutine("Time_to_Die");
        }
        // Checked on every trigger; the roll is cleared once its bonus spawns, so it drops once.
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
