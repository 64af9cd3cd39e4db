/*
 * Steers a Rigidbody by applying a physics force built from the horizontal and vertical input
 * axes.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{

    public float speed;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        
    }

    

    private void FixedUpdate()
    {

        float moveH = Input.GetAxis("Horizontal");
        float moveV = Input.GetAxis("Vertical");

        // Vertical input drives Z, so the force stays on the ground plane.
        Vector3 movement = new Vector3(moveH, 0f,moveV);

        rb.AddForce(movement * speed);

    }
    
}
