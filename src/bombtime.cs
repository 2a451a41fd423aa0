/*
 * Three seconds after start, turns on the LevelStart2 script on the object tagged MainCamera.
 */
using System.Collections;
using UnityEngine;

public class bombtime : MonoBehaviour
{
	private void Start()
	{
		base.StartCoroutine("bombtim");
	}

	private void Update()
	{
	}

	private IEnumerator bombtim()
	{
		yield return new WaitForSeconds(3f);
		GameObject.FindWithTag("MainCamera").GetComponent<LevelStart2>().enabled = true;
	}
}
