/*
 * Loads the scene at build index sceneNumber as soon as this starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour {
    public int sceneNumber;
	// Use this for initialization
	void Start () {
        SceneManager.LoadScene(sceneNumber);
	}
	
	
}
