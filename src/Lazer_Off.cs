using UnityEngine;

public class Lazer_Off : MonoBehaviour {

    V7_Health v7_off;
    Animator myAnim;


	// Use this for initialization
	void Start () {

        // Both lookups search parents, so this must sit under the unit.
        v7_off = GetComponentInParent<V7_Health>();
        
        myAnim = GetComponentInParent<Animator>();
       
    }
	
	// Update is called once per frame
	void Update () {

        if (v7_off.V7H <= 0) 

        { 
            // Zero weight mutes layer 2 once V7H drops to zero.
            myAnim.SetLayerWeight(2, 0);

        }
	
	}
}
