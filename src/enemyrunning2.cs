/*
 * Plays a timed escape. The van's CharterScript runs from the start, and its door opens at 1.8
 * seconds. The gangster leaves the van at 2.6 seconds and the van stops at 4.6 seconds. At 9.6
 * seconds the gangster is hidden and LevelStart takes over from TimeController.
 */
using System.Collections;
using UnityEngine;

public class enemyrunning2 : MonoBehaviour
{
	public GameObject gangster;

	public GameObject van;

	private void Start()
	{
		base.StartCoroutine("chase");
	}

	private void Update()
	{
	}

	private IEnumerator chase()
	{
		this.van.GetComponent<CharterScript>().enabled = true;
		yield return new WaitForSeconds(1.8f);
		GameObject.FindWithTag("vandoor").GetComponent<Animation>().enabled = true;
		yield return new WaitForSeconds(0.8f);
		this.gangster.GetComponent<Animation>().enabled = true;
		// Unparenting lets the gangster move on its own instead of being carried with the van.
		this.gangster.transform.parent = null;
		this.gangster.GetComponent<CharterScript1>().enabled = true;
		yield return new WaitForSeconds(2f);
		this.van.GetComponent<CharterScript>().enabled = false;
		yield return new WaitForSeconds(5f);
		this.gangster.GetComponent<Animation>().enabled = false;
		this.gangster.GetComponent<CharterScript1>().enabled = false;
		this.gangster.SetActive(false);
		GameObject.FindWithTag("MainCamera").GetComponent<LevelStart>().enabled = true;
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = false;
		GameObject.FindWithTag("enemy").GetComponent<CharterScript1>().enabled = false;
	}
}
