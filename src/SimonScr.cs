using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SimonScr : MonoBehaviour {
    public int sceneNum;
    public float timeSimon = 5;
	// Use this for initialization
	void Start () {
        // The string must match the coroutine's method name exactly, or the load never starts.
        StartCoroutine("LoadScene");
    }
	
	// Update is called once per frame
	void Update () {
	}
    /// <summary>
    /// Loads the scene at build index sceneNum after timeSimon seconds (5 by default).
    /// WaitForSeconds uses scaled time, so a time scale of 0 holds this screen.
    /// </summary>
    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(timeSimon);
        SceneManager.LoadScene(sceneNum);
    }
}
