using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class V12_Shooting : MonoBehaviour {
    public GameObject V12_Bullet;
    public GameObject muzzeiFlash;
    private Animator myAnim;
    public float time_toshoot = 3;
    public float time_reload = 3;
    public float time_beetven_shoot = 0.5f;
	// Use this for initialization
	void Start () {
        // The Animator may sit on a parent and needs a "Muzzle" trigger.
        myAnim = GetComponentInParent<Animator>();
	}
	
	void FixedUpdate () {
        // In FixedUpdate, Time.deltaTime is the fixed step, so time_toshoot counts down in
        // seconds.
        time_toshoot -= Time.deltaTime;
        if(time_toshoot <= 0)
        {
            myAnim.SetTrigger("Muzzle");
            // Holds the timer for the wait and the reload, so one shot starts per reload.
            time_toshoot = time_beetven_shoot + time_reload;
            StartCoroutine("StartShooting");
        }
	}
    /// <summary>
    /// The muzzle animation starts first, and the bullet follows time_beetven_shoot seconds later
    /// (0.5 by default). The timer resets to time_reload again when the bullet spawns.
    /// </summary>
    IEnumerator StartShooting()
    {
        yield return new WaitForSeconds(time_beetven_shoot);
        Instantiate(V12_Bullet, transform.position, transform.rotation);
        time_toshoot = time_reload;
    }
}
