/*
 * Plays the AudioSource on the scene object named Applause whenever anything enters this trigger.
 */
using UnityEngine;

public class Applause : MonoBehaviour {

	void OnTriggerEnter()
	{
		GameObject applause = GameObject.Find("Applause");
		AudioSource sound = applause.GetComponent<AudioSource>();
		sound.Play();
		Debug.Log("wind sound");
	}
}
