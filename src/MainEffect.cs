/*
 * After sixteen seconds, plays the dog's jump and the gangster's death animations, then a second
 * later disables CharterScript1 on both.
 */
using UnityEngine;
using System.Collections;

public class MainEffect : MonoBehaviour
{
	public GameObject dog;
	public GameObject gangster;

	// Use this for initialization
	void Start ()
	{
		
		StartCoroutine("stop",1.0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	IEnumerator stop(float f)
	{ 
		yield return new WaitForSeconds(16.0f);
		dog.animation.Play("jump");
		gangster.animation.Play("death");
		// Both animations start before CharterScript1 is turned off.
		yield return new WaitForSeconds(1.0f);
		dog.GetComponent<CharterScript1>().enabled =false;
		gangster.GetComponent<CharterScript1>().enabled=false;
	}
}
