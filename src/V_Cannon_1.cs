/*
 * Handles an enemy's activation, damage and death from trigger entries. Bullet_Kill plays the
 * activation animation without changing health. Gun, Gun2, Roket and Orb each subtract their
 * damage field and play the hit animation. When health first drops to zero or below, the enemy
 * plays its death animation, rolls for a bonus pickup, spawns blood at bloodSpawn and destroys
 * itself after time_to_Die seconds. KillZone destroys it immediately.
 */
using UnityEngine;
using System.Collections;

public class V_Cannon_1 : MonoBehaviour {

    public Transform bloodSpawn;
    public GameObject virusBlood;
    public int virushealth = 1;
    public int gunDamage = 1;
    /// <summary>
    /// The default is 2, so with virushealth at 1 a single Gun2 hit leaves health at -1, which
    /// still passes the death test.
    /// </summary>
    public int gunDamage2 = 2;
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

        if (col.gameObject.tag == "Bullet_Kill")
        {           
            myAnim.SetTrigger("Virus_Act");         
        }

        if (col.gameObject.tag == "Gun")
        {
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
            myAnim.SetTrigger("Virus_Die");
            // The roll falls in 1 to 9 because the integer overload excludes its maximum.
            BonusInt = Random.Range(1, 10);
            Instantiate(virusBlood, bloodSpawn.position, bloodSpawn.rotation);
            StartCoroutine("Time_to_Die");
        }
        // Checked on every trigger with the last stored roll; cleared once its bonus spawns.
        if (BonusInt == 5)
        {
            Instantiate(bonusH, bloodSpawn.position, bloodSpawn.rotation);
            BonusInt = 0;
        }
        if (col.gameObject.tag == "KillZone")
        {
            // This destroys the object at once and skips the blood, death animation and delay
            // unless the death branch already ran.
            Destroy(gameObject);
        }

    }
    IEnumerator Time_to_Die()
    {

        yield return new WaitForSeconds(time_to_Die);
        Destroy(this.gameObject);
    }
}
