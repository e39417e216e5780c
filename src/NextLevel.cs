using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel : MonoBehaviour {

    public int nextLevel;
    public int unlockLevel;

    void Start()
    {
        

    }

	void OnTriggerEnter2D(Collider2D col)
    {
        // Progress only rises. Once LevelSave reaches unlockLevel, this trigger only loads.
        if (col.gameObject.tag == "Player")
        {
            if (PlayerPrefs.GetInt("LevelSave") < unlockLevel)
            {
                PlayerPrefs.SetInt("LevelSave", unlockLevel);
            }
            SceneManager.LoadScene(nextLevel);
        }

	}
	
}
