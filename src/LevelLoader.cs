/*
 * Drives a level-select menu from the saved progress integer under the PlayerPrefs key
 * "LevelSave". Start shows a lock object for each of levels 2 to 5 whose threshold is not yet
 * reached. Each Level_N button handler checks that same threshold before spawning soundEnter and
 * loading the scene. Level N (N of 2 or more) needs LevelSave of at least 2N and loads build index
 * 2N, so the threshold and the scene index are the same number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {

    public GameObject soundEnter;
    public GameObject closeLevel_2;
    public GameObject closeLevel_3;
    public GameObject closeLevel_4;
    public GameObject closeLevel_5;

    /// <summary>
    /// Level 1 has no check and always loads build index 2.
    /// </summary>
    public void Level_1()
    {
        Instantiate(soundEnter, transform.position, transform.rotation);
        SceneManager.LoadScene(2);
    }

    public void Level_2()
    {

        // A missing key reads as 0, so on a fresh save only Level_1 loads; a save of 5 opens
        // Level_2 but not Level_3.
        if (PlayerPrefs.GetInt("LevelSave") >= 4)
        {
            Instantiate(soundEnter, transform.position, transform.rotation);
            SceneManager.LoadScene(4);
        }

    }

    public void Level_3()
    {

        if (PlayerPrefs.GetInt("LevelSave") >= 6)
        {
            Instantiate(soundEnter, transform.position, transform.rotation);
            SceneManager.LoadScene(6);
        }

    }

    public void Level_4()
    {
        if (PlayerPrefs.GetInt("LevelSave") >= 8)
        {
            Instantiate(soundEnter, transform.position, transform.rotation);
            SceneManager.LoadScene(8);
        }

    }

    public void Level_5()
    {
        if (PlayerPrefs.GetInt("LevelSave") >= 10)
        {
            Instantiate(soundEnter, transform.position, transform.rotation);
            SceneManager.LoadScene(10);
        }

    }

    /// <summary>
    /// Only clears progress and plays the sound; lock objects keep their current state until Start
    /// runs again.
    /// </summary>
    public void Reset()
    {
        PlayerPrefs.SetInt("LevelSave", 0);
        Instantiate(soundEnter, transform.position, transform.rotation);
    }

    void Start()
    {

        // Start only ever activates locks, so unlocked levels rely on their lock objects starting
        // inactive in the scene.
        if (PlayerPrefs.GetInt("LevelSave") < 4)
        {
            closeLevel_2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelSave") < 6)
        {
            closeLevel_3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelSave") < 8)
        {
            closeLevel_4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelSave") < 10)
        {
            closeLevel_5.SetActive(true);
        }

    }

}
