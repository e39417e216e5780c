using UnityEngine;

/// <summary>
/// Health of the V7 virus. Lazer_Off reads V7H to mute the laser layer once it is at or below zero.
/// </summary>
public class V7_Health : MonoBehaviour {
    public int V7H = 1;
    public int gunDam = 1;
    public int gunDam2 = 1;
    public int rokdam = 1;
    public int orbDam = 1;
    private Animator v7_Anim;
	// Use this for initialization
	void Start () {
        v7_Anim = GetComponent<Animator>();
	}
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Gun")
        {
            V7H -= gunDam;
            v7_Anim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Gun2")
        {
            V7H -= gunDam2;
            v7_Anim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Roket")
        {
            V7H -= rokdam;
            v7_Anim.SetTrigger("Virus_Hit");
        }
        if (col.gameObject.tag == "Orb")
        {
            V7H -= orbDam;
            v7_Anim.SetTrigger("Virus_Hit");
        }
        if (V7H <= 0)
        {
            v7_Anim.SetTrigger("Virus_Die");
        }
        // "KillZone" removes the object at once.
        if (col.gameObject.tag == "KillZone")
        {
            Destroy(gameObject);
        }
    }
}
