using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerHealthAndEffects : MonoBehaviour
{
    public float health;


    // Start is called before the first frame update
    void Start()
    {
        // Starts from the shared value so health carries over scene loads.
        health = GameManager.instance.playerHealth;
    }

    // Update is called once per frame
    void Update()
    {
        // Written back each frame for the health bar; not clamped here.
        GameManager.instance.playerHealth = health;

        if (health <= 0)
        {
            SceneManager.LoadScene("Lose");
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "EnemyBullet")
        {
            health = health - 5.0f;
        }

        if (collision.gameObject.tag == "Health Nugget")
        {
            health = health + 5.0f;
        }

    }

}
