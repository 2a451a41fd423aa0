/*
 * On start, sets up the ad networks, shows an interstitial and, on Android, creates a native exit
 * dialog through a Java class. Update answers Escape on Android with an ad and the exit dialog. It
 * also routes clicks on colliders by name to play, more apps, feedback or exit.
 */
using System.Collections;
using UnityEngine;
using My;

public class mainmenu : MonoBehaviour
{
	private Ray ray;

	private RaycastHit hit;

	public GameObject dialogexit;

	public GameObject loading;

	public GameObject fb;

	public GameObject exit;

	public GameObject play;

	public GameObject moreapps;

	public GameObject yes;

	public GameObject no;

	public static bool ads = false;

	private AndroidJavaClass exitClass;

	private AndroidJavaObject exitClassObject;

	private void Start()
	{
		AdNetworkID_Android.LoadAdNetworks();
		HeyzapAds.start(AdNetworkID_Android.HEYZAP_PUBLISHER_ID, 0);
		HZInterstitialAd.fetch("default");
		HZInterstitialAd.show("default");
		if (Application.platform == RuntimePlatform.Android)
		{
			this.exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			// The object returned by the Java class's static instance method is kept for the later
			// ShowExitDialog calls.
			this.exitClassObject = this.exitClass.CallStatic<AndroidJavaObject>("instance");
			this.exitClassObject.Call("CreateExitDialog");
		}
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			AdMob.showInterstitial();
			this.exitClassObject.Call("ShowExitDialog");
		}
		this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(this.ray, out this.hit) && Input.GetMouseButtonDown(0))
		{
			Debug.Log(this.hit.collider.name);
			if (this.hit.collider.name == "play")
			{
				// Play loads build index 2 directly rather than the next scene.
				Application.LoadLevel(2);
			}
			// This button matches either by name or by the assigned object reference.
			if (this.hit.collider.name == "moreapps" || this.hit.collider.gameObject == this.moreapps)
			{
				AdNetwork.moreAppsLink();
			}
			if (this.hit.collider.name == "feedback")
			{
				AdNetwork.SendFeedbackMail();
			}
			// Off Android exitClassObject is null, so the exit button works on Android only.
			if (this.hit.collider.name == "exit" && Application.platform == RuntimePlatform.Android)
			{
				this.exitClassObject.Call("ShowExitDialog");
			}
		}
	}

	/// <summary>
	/// Resets the given sprite's colour to white after 0.2 seconds.
	/// </summary>
	private IEnumerator changecolor(GameObject gob)
	{
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer>().color = Color.white;
	}
}
