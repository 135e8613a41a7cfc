/*
 * Starts the WindSound object's audio when a collider enters this trigger and stops it when one
 * leaves.
 */
using UnityEngine;

public class WindSound : MonoBehaviour
{

    private void OnTriggerEnter()
    {
        GameObject sourceObject;
        sourceObject = GameObject.Find("WindSound");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        audioSource.Play();
        Debug.Log("wind sound");
    }

    private void OnTriggerExit()
    {
        GameObject sourceObject;
        sourceObject = GameObject.Find("WindSound");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        // Any exit stops playback, even while other colliders remain inside.
        audioSource.Stop();
    }
}
