using UnityEngine;
using UnityEngine.UI;

public class PlayerHealthBar : MonoBehaviour
{
    public Slider healthBar;

    // Start is called before the first frame update
    void Start()
    {
        healthBar.value = GameManager.instance.playerHealth;
    }

    // Update is called once per frame
    void Update()
    {
        healthBar.value = GameManager.instance.playerHealth;

        // This clamps only the shown value; the stored health can go beyond the bar's range.
        healthBar.value = Mathf.Clamp(healthBar.value, healthBar.minValue, healthBar.maxValue);
    }
}
