/*
 * Drives a torpedo enemy. A Bullet_Kill trigger plays its activation animation and launches it
 * with a single impulse. Contact with the Player plays the explosion animation, spawns
 * explosionPrefab and removes the torpedo after time_to_Die seconds.
 */
using UnityEngine;
using System.Collections;

public class V_Torpeda_Controller : MonoBehaviour {

    Rigidbody rbd;
    Animator anim;
    public float torpedaSpeed;

    public GameObject explosionPrefab;

    public float time_to_Die = 1f;

    void Start(){
        anim = GetComponent<Animator>();
    }
    void Awake(){
        // Awake runs before Start, so the Rigidbody is cached before any trigger can call
        // AddForce.
        rbd = GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider col){
        if(col.gameObject.tag == "Bullet_Kill")
        {
            anim.SetTrigger("Virus_Act");
            // AddForce works in world space. With torpedaSpeed 10 this gives an instant push of
            // (0, 0, -10), that is, along world negative Z.
            rbd.AddForce(new Vector3(0, 0, -1) * torpedaSpeed, ForceMode.Impulse);

        }
        // Every Player entry spawns another explosion and starts another delayed destroy.
        if (col.gameObject.tag == "Player")
        {
            anim.SetTrigger("Torpeda_Ex");
            Instantiate(explosionPrefab, transform.position, transform.rotation);
            StartCoroutine("Time_to_Die");
        }
    }

    IEnumerator Time_to_Die()
    {

        yield return new WaitForSeconds(time_to_Die);
        Destroy(this.gameObject);
    }
}
