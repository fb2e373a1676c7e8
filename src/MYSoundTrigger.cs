/*
 * Plays the assigned sound once, the first time a Player-tagged collider enters this trigger, then
 * removes this component.
 */
using UnityEngine;

public class MYSoundTrigger : MonoBehaviour
{
    public AudioSource Audio;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            Audio.Play();
            Destroy(this);
        }
    }
}
