using UnityEngine;
using UnityEngine.SceneManagement;

public class controlCenter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void RestartScene()
    {
       // Reloading the active scene by name resets all its objects and timers.
       SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
