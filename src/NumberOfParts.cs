/*
 * Each frame, copies the wing and thruster counts from the shared GameManager into UI labels as
 * "n/10" text and resets the objective line.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberOfParts : MonoBehaviour
{
    public Text Objective, leftWing, rightWing, Trusters;

    public string left = "10";
    public string right = "10";
    public string thrust = "10";

    void Start()
    {
      // The first Update replaces this copied label text.
      left = leftWing.text;
    }

    // Update is called once per frame
    void Update()
    {
        left = GameManager.instance.leftWing + "/10";
        right = GameManager.instance.rightWing + "/10";
        // GameManager has already subtracted one from the thruster count.
        thrust = GameManager.instance.trusters + "/10";
        
        leftWing.text = left;
        rightWing.text = right;
        Trusters.text = thrust;
        Objective.text = "Objective: collect more wings";
    }
}
