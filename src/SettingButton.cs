using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingButton : MonoBehaviour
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
    /// Button handler; the scene name must be in the build settings.
    /// </summary>
    public void startScreen()
    {
        SceneManager.LoadScene("TitleScene");

    }
}
