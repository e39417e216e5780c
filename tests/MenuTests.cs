using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Start screens, menu buttons, level progress and level select, pause.
/// </summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// Builds a SimonScr set to load scene 3 after 1 second.
    /// </summary>
    static void Simon()
    {
        SimonScr simon = Make("Simon").AddComponent<SimonScr>();
        simon.sceneNum = 3;
        simon.timeSimon = 1;
    }

    /// <summary>
    /// Builds a NextLevel that loads scene 3 and unlocks 4, then runs one frame so its Start has
    /// run before any contact is sent.
    /// </summary>
    static GameObject Exit()
    {
        NextLevel exit = Make("Exit").AddComponent<NextLevel>();
        exit.nextLevel = 3;
        exit.unlockLevel = 4;
        Engine.Frame();
        return exit.gameObject;
    }

    [Fact]
    public void SplashScreen_loads_on_the_first_frame_and_SimonScr_after_timeSimon()
    {
        // The first frame runs Start and Update, so a scene load made in either one is seen here.
        Make("Splash").AddComponent<SplashScreen>().sceneNumber = 1;
        Engine.Frame();
        Assert.Equal(1, Scene());

        Simon();
        // 0.9 s is 45 frames, short of timeSimon; the 0.2 s after it makes 1.1 s, which passes it.
        Engine.Run(0.9f);
        Assert.Equal(1, Scene());
        Engine.Run(0.2f);
        Assert.Equal(3, Scene());
    }

    [Fact]
    public void SimonScr_is_held_while_the_game_is_paused()
    {
        Simon();
        // At timeScale 0 a frame adds no scaled time, so a wait measured in it never ends and the
        // scene stays at the 0 that Reset loaded.
        Time.timeScale = 0;
        Engine.Run(2);
        Assert.Equal(0, Scene());
        Time.timeScale = 1;
        Engine.Run(1.1f);
        Assert.Equal(3, Scene());
    }

    [Fact]
    public void Menu_buttons_load_their_scenes_and_quit()
    {
        MainMenu_2 menu = Make("Menu").AddComponent<MainMenu_2>();
        menu.sceneNumber = 1;
        menu.StartGame();
        Assert.Equal(1, Scene());

        toMaimMenue back = Make("Back").AddComponent<toMaimMenue>();
        back.sceneNumber = 5;
        back.ToMainMenue();
        Assert.Equal(5, Scene());

        menu.ExitGame();
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void NextLevel_raises_LevelSave_and_loads_the_next_level_when_the_player_arrives()
    {
        GameObject exit = Exit();
        exit.SendMessage("OnTriggerEnter2D", Make("Sub", "Player").AddComponent<Collider2D>());
        Assert.Equal(4, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(3, Scene());
    }

    [Fact]
    public void NextLevel_ignores_other_contacts_and_never_lowers_progress()
    {
        GameObject exit = Exit();
        exit.SendMessage("OnTriggerEnter2D", Make("Virus", "Enemy").AddComponent<Collider2D>());
        Assert.Equal(0, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(0, Scene());

        // A saved value of 6, above unlockLevel 4, is kept, but the scene still loads.
        PlayerPrefs.SetInt("LevelSave", 6);
        exit.SendMessage("OnTriggerEnter2D", Make("Sub", "Player").AddComponent<Collider2D>());
        Assert.Equal(6, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(3, Scene());
    }

    [Fact]
    public void LevelLoader_shows_the_locks_of_levels_not_yet_open()
    {
        PlayerPrefs.SetInt("LevelSave", 6);
        LevelLoader loader = Make("Levels").AddComponent<LevelLoader>();
        GameObject[] locks = { Make("Lock2"), Make("Lock3"), Make("Lock4"), Make("Lock5") };
        foreach (GameObject shut in locks)
        {
            // The locks start hidden, so the check sees which ones LevelLoader shows.
            shut.SetActive(false);
        }
        (loader.closeLevel_2, loader.closeLevel_3, loader.closeLevel_4, loader.closeLevel_5) = (locks[0], locks[1], locks[2], locks[3]);
        Engine.Frame();
        Assert.Equal(new[] { false, false, true, true }, Array.ConvertAll(locks, l => l.activeSelf));
    }

    [Fact]
    public void Each_level_opens_only_once_LevelSave_has_reached_it_and_Reset_closes_them()
    {
        LevelLoader loader = Make("Levels").AddComponent<LevelLoader>();
        loader.soundEnter = Engine.Prefab("Enter");
        Action[] levels = { loader.Level_1, loader.Level_2, loader.Level_3, loader.Level_4, loader.Level_5 };
        int[] scenes = { 2, 4, 6, 8, 10 };
        for (int i = 0; i < levels.Length; i++)
        {
            PlayerPrefs.SetInt("LevelSave", scenes[i] - 1);
            // Before each call the scene is set back to 0, so a refused call reads as 0.
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
            levels[i]();
            // Level_1 opens even one short of its scene, while the others stay shut.
            Assert.Equal(i == 0 ? 2 : 0, Scene());
            PlayerPrefs.SetInt("LevelSave", scenes[i]);
            levels[i]();
            Assert.Equal(scenes[i], Scene());
        }
        // Six equals the five opened levels plus Level_1's first call, which also opened.
        Assert.Equal(6, Count("Enter"));

        // Reset sets LevelSave to 0 and spawns a seventh Enter; Level_2 then opens nothing, so the
        // scene stays at 10 from the loop.
        loader.Reset();
        Assert.Equal(0, PlayerPrefs.GetInt("LevelSave"));
        Assert.Equal(7, Count("Enter"));
        loader.Level_2();
        Assert.Equal(10, Scene());
        Assert.Equal(7, Count("Enter"));
    }

    [Fact]
    public void PauseScript_starts_the_scroll_and_isPause_stops_time_and_the_camera()
    {
        GameObject camera = Make("Main Camera");
        cam_Mover mover = camera.AddComponent<cam_Mover>();
        PauseScript pause = Make("Pause", parent: camera).AddComponent<PauseScript>();
        Time.timeScale = 0;
        // This one frame runs Start, which brings timeScale back to 1 from the 0 set above.
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.065f, mover.speed);
        Engine.Run(1);
        // 3.25 is 50 × 0.065 over the 50 frames of Run(1).
        Assert.Equal(3.25f, camera.transform.position.y, 3);

        pause.isPause();
        Engine.Run(1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, mover.speed);
        // After isPause, another second of frames leaves the camera where it was.
        Assert.Equal(3.25f, camera.transform.position.y, 3);
    }
}
