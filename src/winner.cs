using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class winner : MonoBehaviour
{
    public Text t;

    /// <summary>
    /// Static; it goes back to 5 when the countdown ends.
    /// </summary>
    public static float timer = 5;

    // Start is called before the first frame update
    void Start()
    {
        
        // First tick is immediate, so the display starts at 4.
        InvokeRepeating("Timer", 0, 1);
    }

    // Update is called once per frame
    void Update()
    {
        

        if (timer <= 0) {
            timer = 5;
            SceneManager.LoadScene("Menu"); 

        }
    }

    void Timer()
    {

        timer -= 1;
        int minutes = (int)timer / 60;
        int seconds = (int)timer % 60;
        t.text = "Time left:" + minutes + ":" + seconds.ToString("00");
    }

}
