/*
 * Lowers v16_H by a per-tag damage value on each weapon trigger and plays Virus_Hit. At zero or
 * below it sets Virus_Die, and V16_Damage polls v16_H. Only KillZone destroys this object.
 */
using UnityEngine;

public class V16_Health : MonoBehaviour {
    public int v16_H;
    public int gunDam;
    public int gunDam2;
    public int rokdam;
    public int orbDam;
    private Animator v16_Anim;
	// Use this for initialization
	void Start () {
        v16_Anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        // There is no dead flag, so Virus_Die is set again on every frame while health stays at
        // zero or below.
        if(v16_H <= 0)
        {
            v16_Anim.SetTrigger("Virus_Die");
        }
	}
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Gun")
        {
            v16_H -= gunDam;
            v16_Anim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Gun2")
        {
            v16_H -= gunDam2;
            v16_Anim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Roket")
        {
            v16_H -= rokdam;
            v16_Anim.SetTrigger("Virus_Hit");

        }
        if (col.gameObject.tag == "Orb")
        {
            v16_H -= orbDam;
            v16_Anim.SetTrigger("Virus_Hit");

        }
        if (v16_H <= 0)
        {
            v16_Anim.SetTrigger("Virus_Die");
        }
        // KillZone removes the object at once, whatever its health.
        if (col.gameObject.tag == "KillZone")
        {
            Destroy(gameObject);
        }
    }
}
