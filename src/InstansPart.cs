using UnityEngine;

public class InstansPart : MonoBehaviour {

    public GameObject part1;
    public GameObject part2;

    public Transform spawnPoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        Instantiate(part1, spawnPoint.position, spawnPoint.rotation);
        Instantiate(part2, spawnPoint.position, spawnPoint.rotation);
        // Destroy takes effect at frame end, so both parts spawn exactly once.
        Destroy(this.gameObject);
	}
}
