/*
 * Runs a round timer for the object it sits on. Timer counts the shared static value down once a
 * second and shows it as minutes and seconds, while Update watches that value. Wall collisions
 * recolour the object and cost ten seconds. Triggers switch scenes, and the timer goes back to 120
 * before a round-ending scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class colour : MonoBehaviour
{
    
    public Text t1;
    /// <summary>
    /// Static, so the value carries over into the start scene; it goes back to 120 when a round ends.
    /// </summary>
    public static float timer = 120;
    private Renderer rend;
    public Text blink;
    private bool blinking;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        
        InvokeRepeating("Timer", 0, 1);

    }

    // Update is called once per frame
    void Update()
    {
        // The flag lets the endless blink coroutine start only once per instance.
        if (timer <= 20 && !blinking)
        {
            blinking = true;
            blink.color = Color.red;
            StartCoroutine(Blink());
            
        }

        if (timer <= 0)
        {
            timer = 120;
            SceneManager.LoadScene("Menu");
        }



        
    }

    private IEnumerator Blink() {
     while (true) {
        blink.gameObject.SetActive(true);
        yield return new WaitForSeconds (0.5f);
        blink.gameObject.SetActive(false);
        yield return new WaitForSeconds (0.5f);
      }
    }

   


    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("start"))
        {
            SceneManager.LoadScene("welcome");

        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag("dest"))
        {
            timer = 120;
            SceneManager.LoadScene("winner");
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.collider.name == "Wall")
        {
            rend.material.color = Random.ColorHSV(0f, 1f, 1f, 1f, 0.5f, 1f);
            // There is no penalty at 20 or below; at 25, a hit still drops the timer to 15.
            if (timer > 20)
            {

                timer = timer - 10;

            }

        }
        
    }

    void Timer() {

        timer -= 1;
        // Casting truncates the float, so 119 shows as 1:59.
        int minutes = (int)timer / 60;
        int seconds = (int)timer % 60;
        t1.text = "Time left:" + minutes + ":" + seconds.ToString("00");
    }
}
