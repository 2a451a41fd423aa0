/*
 * Shows the start panel MD, and when a left click's raycast hits LSB, it hides MD, shows Loading
 * and runs levelStart. Two seconds later it enables the pause collider, movement, the enemy's
 * CharterScript1 and the camera's SetTar, then TimeController one second after. A later timeout
 * shows the failure dialog and freezes play.
 */
using UnityEngine;
using System.Collections;

public class LevelStart : MonoBehaviour {
	public GameObject MD;
	public GameObject LSB;
	public GameObject Loading;
	public GameObject moveControl;
	public GameObject policeDog;
	public GameObject policecar;
	public Camera cam;

	RaycastHit hit;                     
	Ray ray;

	void Start () 
	{
		MD.SetActive (true);
	}
	void Update()
	{
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{                
			// Only a hit on LSB's own collider counts; a collider on a child object is a different
			// GameObject and fails this test.
			if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == LSB)
			{
				MD.SetActive(false);
				Loading.SetActive (true);
				StartCoroutine("levelStart");
			}
		}
	}

	IEnumerator levelStart()
	{
		yield return new WaitForSeconds(2f);
		Loading.SetActive (false);
		GameObject.FindWithTag ("pause").GetComponent <BoxCollider> ().enabled = true;
		moveControl.SetActive (true);
		GameObject.FindWithTag("enemy").GetComponent<CharterScript1>().enabled = true;
		GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar");
		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag ("MainCamera").GetComponent <TimeController> ().enabled = true;
		// Scene indices 3 through 7 allow 80 seconds before failure, and every other scene allows
		// 60.
		if (Application.loadedLevel ==3 || Application.loadedLevel ==4 || Application.loadedLevel ==5||Application.loadedLevel ==6 ||Application.loadedLevel ==7)
				{
			yield return new WaitForSeconds (80f);
		}
		else
		{
				yield return new WaitForSeconds (60f);
		}
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		// A timeScale of 0 halts scaled time and physics until other code restores it.
		Time.timeScale = 0;
		moveControl.SetActive (false);
	}
	
}
