/*
 * Gives the projectile one random impulse when it is created and removes it after aliveTime
 * seconds. On touching the Player it is replaced by an explosion, and on an Orb by sparks.
 */
using UnityEngine;

public class V12_Bullet : MonoBehaviour {
    public GameObject bulletEx;
    public GameObject orbSparcs;
    private Rigidbody rbd;
    public float bulletSpeed = 1;
    public float aliveTime =1;
	// Use this for initialization
	void Awake () {
        rbd = GetComponent<Rigidbody>();
        // Integer Random.Range excludes the maximum, so x falls between -3 and 2, and y is always
        // 0 before scaling by bulletSpeed.
        rbd.AddForce(new Vector3(Random.Range(-3, 3), Random.Range(0, 0), Random.Range(-10, -25)) * bulletSpeed, ForceMode.Impulse);
	}
	
	// Update is called once per frame
	void Update () {
        // The countdown runs per frame, so the lifetime is in seconds and not in frames.
        aliveTime -= Time.deltaTime;
        if(aliveTime <= 0)
        {
            Destroy(gameObject);
        }
	}
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            Instantiate(bulletEx, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if(col.gameObject.tag == "Orb")
        {
            Instantiate(orbSparcs, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
