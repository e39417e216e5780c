/*
 * Pushes the bullet once along the inspector vector (x, y, z) scaled by BulletSpeed. It removes
 * itself on tagged triggers and leaves blood on enemies and damage targets.
 */
using UnityEngine;

public class Side_Bullet_1 : MonoBehaviour {
    public float BulletSpeed;
    public GameObject bloodPrefab;
    private Rigidbody rbd;
    public int x;
    public int y;
    public int z;
    // Use this for initialization
    void Awake ()
    {
        rbd = GetComponent<Rigidbody>();
        // The vector is not normalized, so (0, 0, 2) with a BulletSpeed of 5 gives an impulse of
        // 10.
        rbd.AddForce(new Vector3(x, y, z) * BulletSpeed, ForceMode.Impulse);

    }
	
	void OnTriggerEnter (Collider col) {
        if (col.gameObject.tag == "Enemy")
        {
            Instantiate(bloodPrefab, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if(col.gameObject.tag == "T_Damage")
        {
            Instantiate(bloodPrefab, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        // Bullet_Kill removes the bullet with no effect.
        if(col.gameObject.tag == "Bullet_Kill")
        {
            Destroy(gameObject);
        }
    }
}
