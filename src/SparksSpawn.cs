/*
 * Spawns spsrksPrefab at this object's position and rotation each time a Player- or Enemy-tagged
 * collider enters.
 */
using UnityEngine;

public class SparksSpawn : MonoBehaviour {
    public GameObject spsrksPrefab;
    void OnTriggerEnter (Collider col) {
        if(col.gameObject.tag == "Player")
        {
            Instantiate(spsrksPrefab, transform.position, transform.rotation);
        }
        if(col.gameObject.tag == "Enemy")
        {
            Instantiate(spsrksPrefab, transform.position, transform.rotation);
        }
    }

}
