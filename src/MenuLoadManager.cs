/*
 * Waits Timer seconds, then loads the scene that matches the saved progress value "ComLevel",
 * which TriggerSetCom writes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class MenuLoadManager : MonoBehaviour
{
    public float Timer;
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        Timer -= Time.deltaTime;
        // Once the countdown passes zero, this branch runs every frame until a scene load takes
        // effect.
        if (Timer <= 0)
        {
            // A missing key reads as 0, so a first run goes to story; values 1 to 5 pick level1 to
            // level5, and any other value loads nothing.
            if ( PlayerPrefs.GetInt("ComLevel") == 0) {
                SceneManager.LoadScene("story");
            }
            if (PlayerPrefs.GetInt("ComLevel") == 1)
            {
                SceneManager.LoadScene("level1");

            }
            if (PlayerPrefs.GetInt("ComLevel") == 2)
            {
                SceneManager.LoadScene("level2");

            }
            if (PlayerPrefs.GetInt("ComLevel") == 3)
            {
                SceneManager.LoadScene("level3");

            }
            if (PlayerPrefs.GetInt("ComLevel") == 4)
            {
                SceneManager.LoadScene("level4");

            }
            if (PlayerPrefs.GetInt("ComLevel") == 5)
            {
                SceneManager.LoadScene("level5");

            }
        }
    } 
}
