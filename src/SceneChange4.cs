/*
 * Loads Scene_0 ten seconds after a collider enters this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class SceneChange4 : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        // Every entry starts a separate timer.
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(10f);
        Application.LoadLevel("Scene_0");
        
     

    }

}
