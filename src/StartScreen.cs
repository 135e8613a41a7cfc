/*
 * Loads Scene_1 once any key or mouse button is held.
 */
using UnityEngine;

public class StartScreen : MonoBehaviour
{
    private void Update()
    {
        if (Input.anyKey)
        {
            Application.LoadLevel("Scene_1");
            Debug.Log("start");
        }
    }
}
