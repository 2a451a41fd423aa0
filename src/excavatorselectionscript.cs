/*
 * Runs the machine selection screen, where exnumber (1 or 2) picks the model on show. Each frame
 * the script sets the lock state, stores the zero-based choice and shows the matching model.
 * Clicking left or right steps exnumber within 1 to 2, and clicking the object named select loads
 * the next scene when sel allows it. Escape on Android goes back one scene.
 */
using UnityEngine;
using My;

public class excavatorselectionscript : MonoBehaviour
{
	public static int bus = 1;

	private Ray ray;

	private RaycastHit hit;

	private int exnumber;

	public GameObject textLocked;

	public GameObject prizeObj;

	public GameObject red;

	public GameObject yellow;

	public GameObject left;

	public GameObject right;

	public GameObject three;

	public GameObject four;

	public static bool sel;

	public TextMesh prices;

	public TextMesh totalSCore;

	private bool isChanged;

	private void Awake()
	{
	}

	private void Start()
	{
		// The static fields keep their values across scene loads, so they are reset on each start.
		excavatorselectionscript.bus = 1;
		excavatorselectionscript.sel = false;
		this.exnumber = 1;
		this.totalSCore.text = "Total Score: " + PlayerPrefs.GetInt("myCash").ToString() + " $";
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel(Application.loadedLevel - 1);
		}
		if (this.exnumber == 1)
		{
			this.textLocked.SetActive(false);
			excavatorselectionscript.sel = true;
			this.prizeObj.SetActive(false);
		}
		else if (this.exnumber == 2)
		{
			// The second model unlocks when the stored myCash is at least 2500; the cash is only
			// read here, not spent.
			if (PlayerPrefs.GetInt("myCash") >= 2500)
			{
				this.textLocked.SetActive(false);
				excavatorselectionscript.sel = true;
				this.prizeObj.SetActive(false);
			}
			else
			{
				this.textLocked.SetActive(true);
				this.prices.text = "Price: 2500 $";
				this.prizeObj.SetActive(true);
				excavatorselectionscript.sel = false;
			}
		}
		// Stores the machine on show each frame, counted from 0 as the levels' machines are.
		PlayerPrefs.SetInt("choice", this.exnumber - 1);
		Debug.Log("update");
		if (this.exnumber == 1)
		{
			this.yellow.SetActive(true);
			this.three.SetActive(false);
			this.four.SetActive(false);
			this.red.SetActive(false);
			excavatorselectionscript.bus = 1;
			Debug.Log("left click" + excavatorselectionscript.bus + "xx");
			this.prices.text = " ";
		}
		else if (this.exnumber == 2)
		{
			this.yellow.SetActive(false);
			excavatorselectionscript.bus = 2;
			this.three.SetActive(false);
			this.four.SetActive(false);
			this.red.SetActive(true);
			Debug.Log("left click" + excavatorselectionscript.bus + "yy");
		}
		this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(this.ray, out this.hit) && Input.GetMouseButtonDown(0))
		{
			Debug.Log(this.hit.collider.name);
			if (this.hit.collider.gameObject == this.left)
			{
				Debug.Log("left click" + excavatorselectionscript.bus);
				// Left raises exnumber and does nothing at 2, while right lowers it and does
				// nothing at 1.
				if (this.exnumber < 2)
				{
					this.exnumber++;
				}
			}
			if (this.hit.collider.gameObject == this.right && this.exnumber > 1)
			{
				Debug.Log("rite click" + excavatorselectionscript.bus);
				this.exnumber--;
			}
			// sel was set earlier in this same frame, so a locked second model blocks the select
			// button.
			if (this.hit.collider.name == "select" && excavatorselectionscript.sel)
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
	}
}
