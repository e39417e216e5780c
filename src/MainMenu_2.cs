/*
 * Button handlers that load the build index in sceneNumber or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu_2 : MonoBehaviour {

    public int sceneNumber;

    public void StartGame()
    {
        SceneManager.LoadScene(sceneNumber);

    }

    public void ExitGame()
    {
        Application.Quit();
    }

}
