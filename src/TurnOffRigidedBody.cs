using UnityEngine;

public class TurnOffRigidedBody : MonoBehaviour
{
    public Rigidbody rb;
    // Start is called before the first frame update
   void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame so a tag change turns physics and collisions off or back on.
        if (this.tag == "EnemyPart")
        {
            rb.isKinematic = true;
            rb.detectCollisions = false;
        }

        if(this.tag != "EnemyPart")
        {
            rb.isKinematic = false;
            rb.detectCollisions = true;
        }
    }
}
