/*
 * When a Player-tagged collider enters, it spawns V1_Dam and sets the parent Virus_1_Health's
 * health to zero. It then destroys this trigger, so it acts only once.
 */
using UnityEngine;

public class V1_Area_Ex : MonoBehaviour {
    private Virus_1_Health V1_H;
    public GameObject V1_Dam;
	// Use this for initialization
	void Start () {
        V1_H = GetComponentInParent<Virus_1_Health>();
    }
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            Instantiate(V1_Dam, transform.position, transform.rotation);
            V1_H.virushealth = 0;
            Destroy(gameObject);
        }
    }

}
