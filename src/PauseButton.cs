/*
 * Button handlers that pause and resume through Time.timeScale, return to the title scene, or
 * quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseButton : MonoBehaviour
{
    public bool isGamePaused = false;
    public GameObject pauseMenuUI;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PauseGame()
    {
        // A true flag opens the menu, stops time and clears the flag, so the next call hides the
        // menu and resumes.
        if (isGamePaused == true)
        {
            isGamePaused = false;
            pauseMenuUI.SetActive(true);
            Time.timeScale = 0f;
        }
        else if(isGamePaused == false)
        {
            isGamePaused = true;
            pauseMenuUI.SetActive(false);
            Time.timeScale = 1f;

        }
    }

    public void startScreen()
    {
        // Time scale persists across scene loads, so it is reset first or the title scene would
        // open frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene("TitleScene");

    }

    public void EndGame()
    {
        Application.Quit();

    }
}
