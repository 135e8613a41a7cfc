/*
 * Loads Scene_2 when any collider enters this trigger, replacing the current scene.
 */
using UnityEngine;

public class SceneChange1 : MonoBehaviour {

	void OnTriggerEnter () {
		Application.LoadLevel("Scene_2");
	}
}
