/*
 * Loads the scene at build index sceneNumber when ToMainMenue is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class toMaimMenue : MonoBehaviour {

    public int sceneNumber;

	public void ToMainMenue(){
        SceneManager.LoadScene(sceneNumber);
    }
}
