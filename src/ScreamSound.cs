/*
 * Plays the audio source of the scene object named scream_trigger whenever a collider enters this
 * trigger.
 */
using UnityEngine;

public class ScreamSound : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        GameObject sourceObject;
        sourceObject = GameObject.Find("scream_trigger");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        audioSource.Play();
        Debug.Log("scream sound");
    }
}
