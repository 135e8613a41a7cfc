using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class WindForce : MonoBehaviour
{
    public float thrust;
    public Rigidbody rb;


    private bool isRunning;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any Inspector value, so this object needs its own Rigidbody.
        rb = GetComponent<Rigidbody>();

    }
    private void OnTriggerStay()
    {
        // OnTriggerStay fires every physics step, and this flag lets only one gust cycle run at a
        // time.
        if (!isRunning)
        {
            // Start Coroutine that makes thing happen every X interval

            StartCoroutine(WindTime());


        }
    }
    IEnumerator WindTime()
    {
        isRunning = true;

        //Move player with wind force
        rb.AddForce(-transform.forward * thrust);
        Debug.Log("push me");


        //Play wind sound
        GameObject sourceObject;
        sourceObject = GameObject.Find("Wind_1");

        AudioSource audioSource;
        audioSource = sourceObject.GetComponent<AudioSource>();
        audioSource.Play();
        Debug.Log("wind sound");

        //Wait X amound of seconds and try again
        yield return new WaitForSeconds(Random.Range(5f, 20f));

        // Cleared only after the wait, so gusts come 5 to 20 seconds apart.
        isRunning = false;

    }

}
