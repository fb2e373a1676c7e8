/*
 * Counts targetTime down by each frame's elapsed time and, once it reaches zero or below,
 * deactivates the four DeActive objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer1 : MonoBehaviour
{

    public GameObject[] time1;
    public GameObject DeActive1;
    public GameObject DeActive2;
    public GameObject DeActive3;
    public GameObject DeActive4;
    public float targetTime = 5f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        targetTime -= Time.deltaTime;
        if (targetTime <= 4)
        {
        }
        if (targetTime <= 3)
        {
        }
        if (targetTime <= 2)
        {
        }
        if (targetTime <= 1)
        {
        }
        // targetTime keeps decreasing past zero, so timerEnded runs again on every later frame,
        // and the objects it deactivates simply stay inactive.
        if (targetTime <= 0)
        {
            timerEnded();
        }

    }
    void timerEnded()
    {
        DeActive1.SetActive(false);
        DeActive2.SetActive(false);
        DeActive3.SetActive(false);
        DeActive4.SetActive(false);

    }

}
