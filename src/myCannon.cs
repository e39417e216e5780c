/*
 * Fires a pair of bullets from shootPoint1 and shootPoint2 whenever the cooldown reaches zero,
 * then resets the cooldown to reloadTimer_1.
 */
using UnityEngine;

public class myCannon : MonoBehaviour {
    public GameObject bulletPrefab;
    public Transform shootPoint1;
    public Transform shootPoint2;

    public float OtsechkaTimer;
    public float reloadTimer_1;

	void Start () {
	
	}
	

	void Update () {
        if (OtsechkaTimer <= 0)
        {
            // OtsechkaTimer starts at 0 unless set in the Inspector, so the first pair fires on
            // the first frame.
            Instantiate(bulletPrefab, shootPoint1.position, shootPoint1.rotation);
            Instantiate(bulletPrefab, shootPoint2.position, shootPoint2.rotation);
            OtsechkaTimer = reloadTimer_1;
        }
    }
    void FixedUpdate()
    {
        if (OtsechkaTimer > 0)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step. With reloadTimer_1 at 0.5
            // and a 0.02 step, the timer passes zero after 25 steps.
            OtsechkaTimer = OtsechkaTimer - Time.deltaTime;
        }
    }
}
