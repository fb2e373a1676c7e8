// Stand-in for HDK_UIFade, a third-party UI fade: alpha moves toward 1 or 0 over fadeTime, a step each Update.
using System;
using UnityEngine;

public class HDK_UIFade : MonoBehaviour
{
    public float fadeTime = 0.5f;
    public float alpha;
    private float target;

    public void FadeIn()
    {
        target = 1;
    }

    public void FadeOut()
    {
        target = 0;
    }

    void Update()
    {
        float step = Time.deltaTime / fadeTime;
        alpha = Math.Abs(target - alpha) <= step ? target : alpha + Math.Sign(target - alpha) * step;
    }
}
