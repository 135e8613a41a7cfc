/*
 * Deactivates every object in the letters array when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class ObjectDisappear : MonoBehaviour {

	public GameObject[] letters;
	
	void OnTriggerEnter(Collider target){
		if (target.tag == "Player") {
			hideLetters();
		}			
	}
	
	void hideLetters(){
		foreach (GameObject letter in letters){
			letter.gameObject.SetActive(false);
		}
	}
	
}
