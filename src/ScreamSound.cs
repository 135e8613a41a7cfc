using UnityEngine;

public class ScreamSound : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        GameObject sourceObject1;
        // Looked up by name on each entry, so the scene must hold scream_trigger with an
        // AudioSource.
        sourceObject1 = GameObject.Find("scream_trigger");

        AudioSource audioSource1;
        audioSource1 = sourceObject1.GetComponent<AudioSource>();
        audioSource1.Play();
        Debug.Log("scream sound");
    }
}
