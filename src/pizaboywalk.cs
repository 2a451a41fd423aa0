/*
 * After a wait of 8 seconds, or almost none in scenes 4, 7, 11, 14 and 17, destroys this object
 * and retargets the camera with SetTar2. It then enables Rotation on the Player and shows the game
 * controls.
 */
using System.Collections;
using UnityEngine;

public class pizaboywalk : MonoBehaviour
{
	public GameObject gamecontrols;

	private void Start()
	{
		base.StartCoroutine("walk");
	}

	private void Update()
	{
	}

	private IEnumerator walk()
	{
		if (Application.loadedLevel == 4 || Application.loadedLevel == 7 || Application.loadedLevel == 11 || Application.loadedLevel == 14 || Application.loadedLevel == 17)
		{
			yield return new WaitForSeconds(0.001f);
		}
		else
		{
			yield return new WaitForSeconds(8f);
		}
		// Destroy takes effect at the end of the frame, so the lines after it still run.
		Destroy(gameObject);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
		GameObject.FindWithTag("Player").GetComponent<Rotation>().enabled = true;
		this.gamecontrols.SetActive(true);
	}
}
