/*
 * Lowers virushealth by a separate damage value for each weapon tag and plays a hit animation. On
 * the first entry that takes health to zero or below, it plays the death animation, spawns blood,
 * rolls for a bonus, and destroys the object time_to_Die seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class V10_Health : MonoBehaviour {
    public Transform bloodSpawn;
    public GameObject virusBlood;
    public int virushealth = 1;
    public int gunDamage = 1;
    public int gunDamage2 = 1;
    public int rokDamage = 1;
    public int orbDam = 1;
    public float time_to_Die = 1;
    public int BonusInt;
    public GameObject bonusH;
    private Animator myAnim;
    private bool isDead;
	// Use this for initialization
	void Start () {
        myAnim = GetComponent<Animator>();
	}
	void OnTriggerEnter(Collider col) {
        if(col.gameObject.tag == "Bullet_Kill")
        {
            myAnim.SetTrigger("Virus_Act");
        }
		if(col.gameObject.tag == "Gun")
        {
            virushealth -= gunDamage;
            myAnim.SetTrigger("Virus_Hit");
		}		
		if(col.gameObject.tag == "Gun2")
		{
            virushealth -= gunDamage2;
            myAnim.SetTrigger("Virus_Hit");

		}		
		if(col.gameObject.tag == "Roket")
		{
            virushealth -= rokDamage;
            myAnim.SetTrigger("Virus_Hit");

		}
		if(col.gameObject.tag == "Orb")
		{
            virushealth -= orbDam;
            myAnim.SetTrigger("Virus_Hit");

		}
        // isDead keeps hits during the death delay from repeating the blood, the roll and the
        // coroutine.
        if(virushealth <= 0 && !isDead)
        {
            isDead = true;
            myAnim.SetTrigger("Virus_Die");
            // Integer Random.Range excludes the maximum, so this gives 1 to 9, and 5 means a
            // one-in-nine chance of a bonus.
            BonusInt = Random.Range(1, 10);
            Instantiate(virusBlood, bloodSpawn.position, bloodSpawn.rotation);
            StartCoroutine("Time_to_Die");
        }
        if(BonusInt == 5)
        {
            Instantiate(bonusH, bloodSpawn.position, bloodSpawn.rotation);
            // Resetting to 0 keeps later entries from spawning the bonus again.
            BonusInt = 0;
        }
		// KillZone destroys the object at once, with no death delay.
		if(col.gameObject.tag == "KillZone")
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
