using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public float playerHealth;

    public float totalParts, leftWing, rightWing, trusters;
    public PlayMakerFSM playMakertrusters;
    public PlayMakerFSM playMakerLeftWing;

    public PlayMakerFSM playMakerRightWing;
    


    /// <summary>
    /// Set in Awake so other scripts can read instance from their Start.
    /// </summary>
    void Awake()
    {
        // The last game's manager goes: its wings are gone.
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once the wings' scene is gone, their last counts must not win again.
        if (playMakerLeftWing == null || playMakerRightWing == null || playMakertrusters == null)
        {
            return;
        }

        // These names must match the PlayMaker FSM variables exactly.
        HutongGames.PlayMaker.FsmFloat FSMvarLeft = playMakerLeftWing.FsmVariables.GetFsmFloat("Number of Childern on Left");
        HutongGames.PlayMaker.FsmFloat FSMvarRight = playMakerRightWing.FsmVariables.GetFsmFloat("Nuber of childer on right");
        HutongGames.PlayMaker.FsmFloat FSMVarTrusters = playMakertrusters.FsmVariables.GetFsmFloat("Number of Childern On Bottom");

        leftWing = FSMvarLeft.Value;
        rightWing = FSMvarRight.Value;
        // Bottom count minus one; e.g. an FSM value of 11 gives 10.
        trusters = FSMVarTrusters.Value - 1.0f;

        totalParts = leftWing + rightWing + trusters;

        // Exact float match: only 10 of each wins, and a count above 10 does not.
        if(leftWing == 10.0f && rightWing == 10.0f && trusters == 10.0f)
        {
            SceneManager.LoadScene("YouWin");
        }
    }
}
