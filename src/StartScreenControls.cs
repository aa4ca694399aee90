using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScreenControls : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Button handlers load scenes by name; each name must match a scene in the build settings.
    /// </summary>
    public void startScreenGotoGame()
    {
        SceneManager.LoadScene("3");

    }
    public void goToSettings()
    {
        SceneManager.LoadScene("Settings");

    }

    public void EndGame()
    {
        Application.Quit();

    }

    public void Credit()
    {
        SceneManager.LoadScene("Settings 1");
    }

    public void start()
    {
        SceneManager.LoadScene("TitleScene");
    }
}
