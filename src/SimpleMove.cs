/*
 * Moves a CharacterController from axis input until the public die flag is set, which Timer does,
 * and then turns the controller off and plays the death animation instead.
 */
using UnityEngine;
public class SimpleMove : MonoBehaviour
{
    public float speed = 1;
    public float rotateSpeed = .1f;
    private float curSpeed;
    private Vector3 playerMovement;
    public bool die;
    private Animator myAnimator;

    private CharacterController player;
    
    // Start is called before the first frame update
    void Start()
    {
          player = GetComponent<CharacterController>();
          myAnimator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!die)
        {
            transform.Rotate(0, Input.GetAxis("Horizontal") * rotateSpeed, 0);
            
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            
            // The Vertical axis runs from -1 to 1. The SimpleMove call below multiplies by speed
            // again, so full input with speed 2 gives 4 units per second.
            curSpeed = speed * Input.GetAxis("Vertical");
            
           
        
            playerMovement = forward * curSpeed;
        
            // Only on the frame the Vertical button goes down is the vector cut to unit length
            // before that second scaling.
            if (Input.GetButtonDown("Vertical"))
            {
                playerMovement = playerMovement.normalized;
            }

            player.SimpleMove(playerMovement * speed);

            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                myAnimator.SetBool("moving", true);
            }
            if (Input.GetKeyUp(KeyCode.UpArrow))
            {
                myAnimator.SetBool("moving", false);
            }


        }

        // Runs every frame once dead, so the controller stays disabled and no movement input is
        // read.
        if (die)
        {
            player.enabled = false;
            myAnimator.SetBool("death", true);
            
        }
    }
}
