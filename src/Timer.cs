/*
 * Raises the vignette intensity while activ is 0 and lowers it while activ is 1. When it reaches
 * 1, it marks the SimpleMove as dead and opens the retry prompt a second later. The activate and
 * dip triggers drive this by setting flash and activ. Once flash is 1, delayed flashDelay calls
 * raise the exposure key value, and that value is written to the profile each frame.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    public float intensity;
    public float activ;
    public float flash;
    public SimpleMove dying;
    public GameManagerScript GameManage;
    private PostProcessVolume _volume;
    private Vignette _vignette;
    private AutoExposure _autoExposure;
    public float expos = 1;
    
    

// Start is called before the first frame update
    void Start()
    {
        _volume = GetComponent<PostProcessVolume>();
        _volume.profile.TryGetSettings(out _vignette);
        _volume.profile.TryGetSettings(out _autoExposure);
    }

    // Update is called once per frame
    void Update()
    {
        if (intensity < 1 && activ == 0)
        {
            intensity += 0.0008f;
            _vignette.intensity.Override(intensity);
        }

        if (intensity < 1 && activ == 1)
        {
            intensity -= 0.0025f;
            _vignette.intensity.Override(intensity);
        }

        // Lowering by 0.0025 can drop intensity below zero. This floors it.
        if (intensity < 0)
        {
            intensity = 0;
            _vignette.intensity.Override(intensity);            
        }
        
       _autoExposure.keyValue.Override(expos);
        

        if (flash == 1)
        {
            Invoke("flashDelay", 2);
        }
        
        
        if (intensity >=1)
        {
            dying.die = true;
            Invoke("tryAgain", 1);
        }
    }
    void flashDelay()
    {
        intensity -= 0.05f;
        // Starting from 1, the 40th call reaches 51 and the extra jump makes 101. Each later call
        // adds 51.25 until the value passes 4000.
        expos += 1.25f;
        if (expos > 50)
        {
            expos += 50f;
        }
        if (expos > 4000)
        {
            SceneManager.LoadScene(2);
        }
    }

    void tryAgain()
    {
        GameManage.popUp();
    }
}
