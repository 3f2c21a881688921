using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;


public class NewBehaviourScript : MonoBehaviour
{
    public List<AudioClip> WalkSounnds;
    public AudioSource audiosource;
    public int pos;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays one random clip per call; the list must not be empty.
    /// </summary>
    public void playSound ()
    {
        // Integer Range excludes Count, so pos is a valid index.
        pos = Random.Range(0, WalkSounnds.Count);
        audiosource.PlayOneShot(WalkSounnds[pos]);
    }
}
