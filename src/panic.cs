/*
 * Sets the Animator bool close while the Player is inside this trigger and clears it on exit.
 * Other colliders leave it unchanged.
 */
using UnityEngine;

public class panic : MonoBehaviour
{
    private Animator myAnimator;
    // Start is called before the first frame update
    void Start()
    {
        myAnimator = GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            myAnimator.SetBool("close", true);
            
        }
    }
    private void OnTriggerExit(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            myAnimator.SetBool("close", false);
            
        }
    }
    
}
