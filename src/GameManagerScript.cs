using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
    public GameObject tryAgainUI;
    // Start is called before the first frame update
    void Start()
    {
        // The retry UI stays hidden until Timer calls popUp after death.
        tryAgainUI.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // use this on Timer.cs
    public void popUp()
    {
        tryAgainUI.SetActive(true);
    }
}
