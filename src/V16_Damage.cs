using UnityEngine;

public class V16_Damage : MonoBehaviour {
    private V16_Health myV16_Health;
    public GameObject v16_Blood;
	// Use this for initialization
	void Start () {
        // A V16_Health must sit on a parent. Its v16_H is polled every frame.
        myV16_Health = GetComponentInParent<V16_Health>();
    }
	
	// Update is called once per frame
	void Update () {
        if(myV16_Health.v16_H <= 0)
        {
            Instantiate(v16_Blood, transform.position, transform.rotation);
            // Removing itself makes the blood spawn only once per death.
            Destroy(gameObject);
        }
	}
}
