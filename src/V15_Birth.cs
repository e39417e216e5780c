/*
 * Each frame it checks the health of the nearest V14_Health on this object or a parent. Once that
 * is zero or below, it spawns nine v15 copies at sp1 to sp9 and destroys its own object.
 */
using UnityEngine;

public class V15_Birth : MonoBehaviour {
    private V14_Health myV14_Health;
    public GameObject v15;
    public Transform sp1;
    public Transform sp2;
    public Transform sp3;
    public Transform sp4;
    public Transform sp5;
    public Transform sp6;
    public Transform sp7;
    public Transform sp8;
    public Transform sp9;
	// Use this for initialization
	void Start () {
        myV14_Health = GetComponentInParent<V14_Health>();
	}
	
	// Update is called once per frame
	void Update () {
        // The check polls the value instead of being notified, so the spawn waits for the next
        // Update after health drops.
        if(myV14_Health.v14_Health <= 0)
        {
            Instantiate(v15, sp1.position, sp1.rotation);
            Instantiate(v15, sp2.position, sp2.rotation);
            Instantiate(v15, sp3.position, sp3.rotation);
            Instantiate(v15, sp4.position, sp4.rotation);
            Instantiate(v15, sp5.position, sp5.rotation);
            Instantiate(v15, sp6.position, sp6.rotation);
            Instantiate(v15, sp7.position, sp7.rotation);
            Instantiate(v15, sp8.position, sp8.rotation);
            Instantiate(v15, sp9.position, sp9.rotation);
            // Destroying this object stops the nine spawns from repeating on later frames.
            Destroy(gameObject);
        }
	}
}
