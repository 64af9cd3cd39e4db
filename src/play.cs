/*
 * Loads the scene named Game when its public method is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class play : MonoBehaviour
{

    public void Playscene()
    
    {
        SceneManager.LoadScene("Game");
    
    }

    
}
