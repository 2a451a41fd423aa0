/*
 * Plays a timed chase. The door tagged "door" animates at once, and 1.5 seconds later the gangster
 * and police start their animations and CharterScript1. Five seconds after that, both are hidden
 * and LevelStart on the main camera takes over from TimeController.
 */
using System.Collections;
using UnityEngine;

public class enemyruning : MonoBehaviour
{
	public GameObject gangster;

	public GameObject police;

	private void Start()
	{
		base.StartCoroutine("chase");
	}

	private void Update()
	{
	}

	private IEnumerator chase()
	{
		GameObject.FindWithTag("door").GetComponent<Animation>().enabled = true;
		yield return new WaitForSeconds(1.5f);
		gangster.GetComponent<Animation>().enabled = true;
		gangster.GetComponent<CharterScript1>().enabled = true;
		police.GetComponent<Animation>().enabled = true;
		police.GetComponent<CharterScript1>().enabled = true;
		yield return new WaitForSeconds(5f);
		this.gangster.SetActive(false);
		this.police.SetActive(false);
		GameObject.FindWithTag("MainCamera").GetComponent<LevelStart>().enabled = true;
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = false;
		GameObject.FindWithTag("enemy").GetComponent<CharterScript1>().enabled = false;
	}
}
