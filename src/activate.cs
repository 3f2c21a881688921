/*
 * A trigger that sets Timer.flash for any entering collider but opens its own Animator only for
 * the Player.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

public class activate : MonoBehaviour
{
    public Timer timer;
    private Animator myAnimator;
    
    private void Start()
    {
        myAnimator = GetComponent<Animator>();
    }
    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            myAnimator.SetBool("open", true);
            
        }

        timer.flash = 1;
        
    }
    
}
