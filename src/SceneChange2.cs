using UnityEngine;

public class SceneChange2 : MonoBehaviour {

	/// <summary>
	/// Any collider entering loads "Scene_3", which must be in the build settings.
	/// </summary>
	void OnTriggerEnter () {
		Application.LoadLevel("Scene_3");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
