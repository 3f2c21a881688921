using UnityEngine;

public class EchoFilter : MonoBehaviour
{
    public AudioEchoFilter _echoFilter;
    public Timer _intenTimer;
    public float inten;
    public float pullBack;
    // Start is called before the first frame update
    void Start()
    {
        pullBack = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        inten = _intenTimer.intensity;
        // The echo wet mix follows the vignette intensity until it reaches 1.
        if (inten < 1){
            _echoFilter.wetMix = inten;
        }
        if (inten >= 1){
            // After that it fades by 0.005 per frame, so it reaches 0.5 after 100 frames.
            pullBack -= 0.005f;
            _echoFilter.wetMix = pullBack;
        }
        
    }
}
