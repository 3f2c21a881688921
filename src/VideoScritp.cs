using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class VideoScritp : MonoBehaviour
{
    [SerializeField] private VideoPlayer myVideoPlayer;
    // Start is called before the first frame update
    void Start()
    {
        // At the end of the video the application quits.
        myVideoPlayer.loopPointReached += VidFinish;
    }
    private void VidFinish(VideoPlayer vp)
    {
        Application.Quit();
    }
}
