using System.Collections;
using UnityEngine;

public class enemyruning : MonoBehaviour
{
	public GameObject gangster;

	public GameObject police;

	private void Start()
	{
		base.StartCoroutine("girlplayer");
	}

	private void Update()
	{
	}

	/// <summary>
	/// Door opens, both characters run 1.5 seconds later, then after 5 more seconds they are hidden
	/// and play begins.
	/// </summary>
	private IEnumerator girlplayer()
	{
        (GameObject.FindWithTag("door").GetComponent(typeof(Animation)) as Animation).enabled = true;
		yield return new WaitForSeconds(1.5f);
        (gangster.GetComponent(typeof(Animation)) as Animation).enabled = true;
        (gangster.GetComponent(typeof(CharterScript1)) as CharterScript1).enabled = true;
        (police.GetComponent(typeof(Animation)) as Animation).enabled = true;
        (police.GetComponent(typeof(CharterScript1)) as CharterScript1).enabled = true;
		yield return new WaitForSeconds(5f);
		this.gangster.SetActive(false);
		this.police.SetActive(false);
        (GameObject.FindWithTag("MainCamera").GetComponent(typeof(LevelStart)) as LevelStart).enabled = true;
        (GameObject.FindWithTag("MainCamera").GetComponent(typeof(TimeController)) as TimeController).enabled = false;
        (GameObject.FindWithTag("enemy").GetComponent(typeof(CharterScript1)) as CharterScript1).enabled = false;
		yield break;
	}
}
