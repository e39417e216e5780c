/*
 * Enables act while a Player-tagged collider stays inside this trigger, and disables it when that
 * collider leaves.
 */
using UnityEngine;

public class TriggerActive_V_Cannon : MonoBehaviour {
    public GameObject act;
	void OnTriggerStay (Collider trig) {
        if(trig.gameObject.tag == "Player"){
            act.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider trig)
    {
        if(trig.gameObject.tag == "Player")
        {
            act.SetActive(false);
        }
    }
}
