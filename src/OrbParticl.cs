/*
 * Spawns the blood prefab at this object's pose when a collider tagged Enemy or Damage enters its
 * trigger.
 */
using UnityEngine;

public class OrbParticl : MonoBehaviour {

    public GameObject blood;

    void OnTriggerEnter(Collider col) {

        if (col.gameObject.tag == "Enemy") {

            Instantiate(blood, transform.position, transform.rotation);

        }

        if (col.gameObject.tag == "Damage")
        {

            Instantiate(blood, transform.position, transform.rotation);

        }

    }
}
