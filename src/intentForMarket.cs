/*
 * Each public method opens a fixed store page for this app through Application.OpenURL; Start and
 * Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class intentForMarket : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void MyketIntent()
    {
        Application.OpenURL("http://myket.ir/app/com.lostGirl.pk");
    }
    public void BazarIntent()
    {
        Application.OpenURL("https://cafebazaar.ir/app/com.lostGirl.pk/?l=fa");
    }
}
