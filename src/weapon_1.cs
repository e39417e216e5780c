/*
 * Fires the player's main weapon on a cooldown. When OtsechkaTimer is at or below zero, Update
 * spawns bulletPrefab and bPysics at shootPoint, plays the parent Animator's Attack trigger and
 * resets the timer to reloadTimer_1.
 */
using UnityEngine;

public class weapon_1 : MonoBehaviour {
    Get_Diamonds myDiamonds;
    public GameObject bulletPrefab;
    public GameObject bPysics;
    public Transform shootPoint;

    public float OtsechkaTimer;
    public float reloadTimer_1;

    Animator myAnim;

	void Start () {
        myAnim = GetComponentInParent<Animator>();
    }
	

	void Update () {
        if (OtsechkaTimer <= 0)
        {
            // Both prefabs spawn from the same pose on the same frame.
            Instantiate(bulletPrefab, shootPoint.position, shootPoint.rotation);
            Instantiate(bPysics, shootPoint.position, shootPoint.rotation);
            myAnim.SetTrigger("Attack");
            OtsechkaTimer = reloadTimer_1;
        }
	}
    void FixedUpdate()
    {
        if(OtsechkaTimer > 0)
        {
            // This counts down once per physics step. Firing is checked per frame, so a shot can
            // lag the timer's expiry by up to one frame.
            OtsechkaTimer = OtsechkaTimer - Time.deltaTime;
        }
    }
}
