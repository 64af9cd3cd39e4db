/*
 * Quits the running application when its public method is invoked.
 */
using UnityEngine;

public class exit : MonoBehaviour
{
    public void exitapliction() {

        Application.Quit();
    }
    
}
