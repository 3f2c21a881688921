/*
 * Sets Timer.activ while the Player stands in this trigger, so the vignette intensity falls, and
 * plays a random splash on entry.
 */
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class dip : MonoBehaviour
{
    public Timer timer;
    public List<AudioClip> SplashSounds;
    public AudioSource splashSource;
    public int spla;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            timer.activ = 1;
            
            // The integer Range leaves out its maximum, so the result is always a valid list
            // index.
            spla = Random.Range(0, SplashSounds.Count);
            splashSource.PlayOneShot(SplashSounds[spla]);
        }
        
    }
    private void OnTriggerExit(Collider collision)
    {
        if (collision.CompareTag("Player"))
        {
            timer.activ = 0;
        }
        
    }
}
