using UnityEngine;
using UnityEngine.UI;

public class audioSlider : MonoBehaviour
{
    public Slider Audio;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Awake()
    {
        // Kept across scene loads so the chosen volume keeps applying everywhere.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        AudioListener.volume = Audio.value;
    }
}
