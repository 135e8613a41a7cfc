using UnityEngine;

public class SceneChange3 : MonoBehaviour {

	/// <summary>
	/// Any collider entering loads "Scene_4", which must be in the build settings.
	/// </summary>
	void OnTriggerEnter () {
		Application.LoadLevel("Scene_4");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
