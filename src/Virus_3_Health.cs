/*
 * Keeps the health of a third enemy type. Its hit and death animation triggers are named V3_Hit
 * and V3_Die. On death it spawns sound_Die instead of blood. Both the death effect and the bonus
 * appear at the object's own transform, since this script has no spawn point. Gun, Gun2, Roket and
 * Orb hits subtract their damage fields. After the first drop to zero or below, the object is
 * destroyed after time_to_Die seconds. KillZone removes it at once.
 */
using UnityEngine;
using System.Collections;

public class Virus_3_Health : MonoBehaviour {

    Animator myAnim;
    bool isDead;

    public int v3health = 1;
    public int gunDamage = 1;
    public int gunDamage2 = 1;
    public int rokDamage = 1;
    public int orbDam = 1;
    public GameObject sound_Die;

    public int BonusInt;
    public GameObject bonusH;

    public float time_to_Die = 1f;


    void Start()
    {
        myAnim = GetComponent<Animator>();
    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Gun")
        {
            // Damage keeps subtracting after death because only the death block checks isDead.
            v3health = v3health - gunDamage;
            myAnim.SetTrigger("V3_Hit");
        }
        if (col.gameObject.tag == "Gun2")
        {
            v3health = v3health - gunDamage2;
            myAnim.SetTrigger("V3_Hit");
        }
        if (col.gameObject.tag == "Roket")
        {
            v3health = v3health - rokDamage;
            myAnim.SetTrigger("V3_Hit");
        }
        if (col.gameObject.tag == "Orb")
        {
            v3health = v3health - orbDam;
            myAnim.SetTrigger("V3_Hit");
        }
        // Runs once, on the first trigger at or below zero health.
        if (v3health <= 0 && !isDead)
        {
            isDead = true;
            myAnim.SetTrigger("V3_Die");
            // The integer overload excludes 10, so the roll is 1 to 9.
            BonusInt = Random.Range(1, 10);
            Instantiate(sound_Die, transform.position, transform.rotation);
            StartCoroutine("Time_to_Die");
        }
        // Tested with the stored roll on every trigger; cleared once its bonus spawns.
        if (BonusInt == 5)
        {
            Instantiate(bonusH, transform.position, transform.rotation);
            BonusInt = 0;
        }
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
