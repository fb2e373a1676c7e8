/*
 * Counts Timer down by frame time and loads the scene named SceneNAme once it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MyNextLevel : MonoBehaviour
{
    public float Timer;
    public string SceneNAme;
    void Start()
    {
        
    }
    void Update()
    {
        Timer -= Time.deltaTime;
        if (Timer <= 0)
        {
            LoadNextLevel();
        }
    }

    void LoadNextLevel()
    {
        SceneManager.LoadScene(SceneNAme);
    }

}
