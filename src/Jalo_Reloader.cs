using UnityEngine;
using System.Collections;

public class Jalo_Reloader : MonoBehaviour {

    public GameObject jalo;

    public float reload = 1f;
    public float load = 1f;
    public float shooting = 1f;

	// Use this for initialization
	void Start () {

        
}
	
	// Update is called once per frame
	void FixedUpdate () {

        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
        reload -= Time.deltaTime;
        
        if (reload <= 0)
        {
            // The next show is one cycle away, so one Time_to_Shoot runs per cycle.
            reload = shooting + load;
            jalo.SetActive(true);
            StartCoroutine("Time_to_Shoot");
        }


    }

    /// <summary>
    /// Keeps jalo active for shooting seconds, then hides it and restarts the countdown from load.
    /// </summary>
    IEnumerator Time_to_Shoot()
    {

        yield return new WaitForSeconds(shooting);
        jalo.SetActive(false);
        reload = load;

    }
}
