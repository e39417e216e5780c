/*
 * Spawns bulletPrefab1 and bulletPrefab2 at their shoot points whenever OtsechkaTimer is zero or
 * below, then refills it from reloadTimer_1. Update fires the pair and FixedUpdate counts the
 * timer down, so the timer drops once per physics step.
 */
using UnityEngine;

public class SideWeapon : MonoBehaviour {
    public GameObject bulletPrefab1;
    public GameObject bulletPrefab2;
    public GameObject bulletPhysics;
    public Transform shootPoint1;
    public Transform shootPoint2;
    public float OtsechkaTimer;
    public float reloadTimer_1;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (OtsechkaTimer <= 0)
        {
            Instantiate(bulletPrefab1, shootPoint1.position, shootPoint1.rotation);
            Instantiate(bulletPrefab2, shootPoint2.position, shootPoint2.rotation);
            OtsechkaTimer = reloadTimer_1;
        }
        
    }
    private void FixedUpdate()
    {
        // With reloadTimer_1 at zero or below, the timer never turns positive, so a pair spawns
        // every frame.
        if (OtsechkaTimer > 0)
        {
            OtsechkaTimer -= Time.deltaTime;
        }
    }
}
