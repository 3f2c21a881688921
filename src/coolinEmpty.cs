using UnityEngine;
using Random = UnityEngine.Random;


public class coolinEmpty : MonoBehaviour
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
            // Only a Player-tagged collider sets stop, and nothing here clears it.
            myAnimator.SetBool("stop", true);
        }
    }
}
