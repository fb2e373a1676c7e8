/*
 * When the player enters the trigger, shows DialogText lines one after another in infoText's Text,
 * fading each line in and then out through its HDK_UIFade component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;
using UnityEngine.UI;

public class MyDialogTrigger : MonoBehaviour
{
    public GameObject infoText;
    public int TedadDialogs;
    public string[] DialogText;
    private int dialogCount = 0;
    public float TimeDialog = 3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            infoText.GetComponent<Text>().text = DialogText[dialogCount];
            infoText.GetComponent<HDK_UIFade>().FadeIn();
            StartCoroutine(FadeOutInfo());

        }
    }
    /// <summary>
    /// Each run waits TimeDialog seconds and fades out, then NextDialog advances and starts another
    /// run, so the lines chain while dialogCount stays at or below TedadDialogs.
    /// </summary>
    IEnumerator FadeOutInfo()
    {
        yield return new WaitForSeconds(TimeDialog);
        infoText.GetComponent<HDK_UIFade>().FadeOut();
        if (dialogCount<=TedadDialogs)
        {
            NextDialog();
        }
    }

    void NextDialog()
    {
        dialogCount += 1;
        infoText.GetComponent<Text>().text = DialogText[dialogCount];
        infoText.GetComponent<HDK_UIFade>().FadeIn();
        StartCoroutine(FadeOutInfo());
    }

}
