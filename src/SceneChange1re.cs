/*
 * Loads Scene_1 when any collider enters this trigger, replacing the current scene.
 */
using UnityEngine;

public class SceneChange1re : MonoBehaviour {

	void OnTriggerEnter () {
		Application.LoadLevel("Scene_1");
	}
}
