/*
 * Fires while Fire1 is held, limited by a cooldown that Update sets and FixedUpdate counts down.
 * weaponStatus picks both the projectile and the cooldown. Statuses 1 to 3 spawn bulletPrefab and
 * 4 to 6 spawn bulletPrefab_2, each paired with a bPysics object at shootPoint and an Attack
 * animator trigger. Any other status fires nothing.
 */
using UnityEngine;

public class Player_Shooting : MonoBehaviour {

    public int weaponStatus = 1;
    public int weap_1 = 2; 

    public GameObject bulletPrefab;
    public GameObject bulletPrefab_2;
    public GameObject bPysics;
    public Transform shootPoint;

    /// <summary>
    /// Cooldown remaining in seconds. Firing is allowed once it is zero or below, and it may end
    /// slightly negative since it steps down in fixed increments.
    /// </summary>
    public float OtsechkaTimer;
    public float reloadTimer_1;
    public float reloadTimer_2;
    public float reloadTimer_3;

    Animator myAnim;

	void Start ()
    {
        myAnim = GetComponentInParent<Animator>();


    }
	
	void Update ()
    {

        // The branches differ only in prefab and cooldown: statuses 1 and 4 use reloadTimer_1, 2
        // and 5 use reloadTimer_2, and 3 and 6 use reloadTimer_3.
        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 1)
        {

            Instantiate(bulletPrefab, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_1;

        }

        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 2)
        {

            Instantiate(bulletPrefab, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_2;

        }

        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 3)
        {

            Instantiate(bulletPrefab, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_3;

        }

        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 4)
        {

            Instantiate(bulletPrefab_2, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_1;

        }

        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 5)
        {

            Instantiate(bulletPrefab_2, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_2;

        }

        if (Input.GetButton("Fire1") & OtsechkaTimer <= 0 && weaponStatus == 6)
        {

            Instantiate(bulletPrefab_2, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_3;

        }

    }

    void FixedUpdate()
    {

        // Counts down once per physics step. Inside FixedUpdate, Time.deltaTime is the fixed step,
        // so a 0.5 s cooldown at the default 0.02 s step lasts 25 steps.
        if (OtsechkaTimer > 0f)
        {
            OtsechkaTimer -= Time.deltaTime;
        }

    }

}
