/*
 * Plays the WoodSound object's audio while colliders pass through this trigger, stopping it on any
 * exit.
 */
using UnityEngine;

public class WoodSound : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        GameObject sourceObject;
        sourceObject = GameObject.Find("WoodSound");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        // A second entry restarts the clip from its beginning.
        audioSource.Play();
        Debug.Log("Wood sound");
    }

    private void OnTriggerExit()
    {
        GameObject sourceObject;
        sourceObject = GameObject.Find("WoodSound");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        audioSource.Stop();
    }
}
