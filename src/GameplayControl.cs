/*
 * Runs one gameplay scene's end states. Start resets the static flags and copies the enemy count,
 * Update checks those flags every frame and starts a delayed coroutine for game over or level
 * clear, and the button methods switch menus through menuManager or load scenes. The static
 * gameOver, levelClear and numberOfEnemies fields are the shared state, while the private
 * gameIsOver and levelIsClear fields make sure each outcome's coroutine starts only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameplayControl : MonoBehaviour
{
    public GameMenuManager menuManager;

    public Menu gameplayPanel, pausePanel, gameOverPanel, levelClearPanel, loadingPanel;

    public GameObject tutorial;

    public bool showTut;

    public int numOfEnemies;

    public static bool gameOver;

    public static bool levelClear;

    public static int numberOfEnemies;

    bool gameIsOver;

    bool levelIsClear;

    public delegate void voidEvent();

    public static event voidEvent levelClearEvent;

    void Start()
    {
        Time.timeScale = 1f;

        // Static fields keep their values across scene loads, so without this reset a restarted
        // level would begin already over or cleared.
        gameOver = false;
        levelClear = false;
        levelIsClear = false;
        gameIsOver = false;
        numberOfEnemies = numOfEnemies;

        if (showTut)
        {
            tutorial.SetActive(true);
            Invoke("EndTutorial", 7f);
        }
    }

    void EndTutorial()
    {
        tutorial.SetActive(false);
    }
    void Update()
    {
        // Whichever outcome is flagged first blocks the other, because each branch needs the
        // opposite flag to be false.
        if (gameOver && !gameIsOver && !levelClear)
        {
            gameIsOver = true;

            gameplayPanel.gameObject.SetActive(false);

            StartCoroutine(GameOver(7f));
        }

        if (levelClear && !levelIsClear && !gameOver)
        {
            levelIsClear = true;

            StartCoroutine(LevelClear(7f));
        }

        // The levelClear flag set here is handled by the branch above on the next frame.
        if (numberOfEnemies <= 0 && !levelClear)
        {
            levelClear = true;
        }
    }

    public void Pause()
    {
        menuManager.ChangeMenu(pausePanel);

        // A near-zero scale almost stops scaled time, which also stalls WaitForSeconds in any
        // running coroutine.
        Time.timeScale = 0.0000001f;
    }

    public void Resume()
    {
        Time.timeScale = 1f;

        menuManager.ChangeMenu(gameplayPanel);
    }

    public void Next()
    {
        // Next and MainMenu differ only in the Panel value they store before loading MainMenu.
        PlayerPrefs.SetInt("Panel", 1);

        menuManager.ChangeMenu(loadingPanel);

        SceneManager.LoadSceneAsync("MainMenu");
    }

    public void MainMenu()
    {
        PlayerPrefs.SetInt("Panel", 0);

        menuManager.ChangeMenu(loadingPanel);

        SceneManager.LoadSceneAsync("MainMenu");
    }

    public void Restart()
    {
        menuManager.ChangeMenu(loadingPanel);

        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
    }

    IEnumerator GameOver(float delay)
    {
        yield return new WaitForSeconds(delay);

        AdsManager.ShowAd();

        menuManager.ChangeMenu(gameOverPanel);

        Time.timeScale = 0.0000001f;
    }

    IEnumerator LevelClear(float delay)
    {
        yield return new WaitForSeconds(delay);

        AdsManager.ShowAd();

        levelClearEvent?.Invoke();

        //unlocking next level
        for (int x = 1; x < 30; x++)
        {
            // This matches scene names Level1 to Level29; for Level5, UnlockedLevel becomes 6
            // unless it is already 6 or higher.
            if (SceneManager.GetActiveScene().name == "Level" + x.ToString())
            {
                if (PlayerPrefs.GetInt("UnlockedLevel") < x + 1)
                {
                    PlayerPrefs.SetInt("UnlockedLevel", x + 1);
                }
            }
        }

        menuManager.ChangeMenu(levelClearPanel);

        Time.timeScale = 0.0000001f;
    }
}
