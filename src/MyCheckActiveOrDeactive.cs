/*
 * Each frame, keeps GObject2 active exactly when GObject1 is inactive, so the two always show as
 * opposites.
 */
using UnityEngine;

public class MyCheckActiveOrDeactive : MonoBehaviour
{
    public GameObject GObject1;
    public GameObject GObject2;
    void Update()
    {
        if (GObject1.active)
        {
            GObject2.SetActive(false);
        }
        else
        {
            GObject2.SetActive(true);
        }
    }
}
