/*
 * Runs the same click-to-start flow as the timed variant. Its coroutine only enables the pause
 * collider, movement and TimeController, sending SetTar2 in some scenes, and sets no failure
 * timeout.
 */
using UnityEngine;
using System.Collections;

public class LevelStart2 : MonoBehaviour {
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
		// Only scene indices 6, 7, 11, 12 and 17 send SetTar2, which goes to the camera object and
		// its parents.
		if (Application.loadedLevel ==6||Application.loadedLevel ==7||Application.loadedLevel ==11 ||Application.loadedLevel ==12||Application.loadedLevel ==17)
		{
			GameObject.FindWithTag("MainCamera").SendMessageUpwards ("SetTar2");
		}
		GameObject.FindWithTag ("MainCamera").GetComponent <TimeController> ().enabled = true;
	}
	
}
