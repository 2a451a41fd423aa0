/*
 * Runs the excavator's dig cycle from a clicked joystick. A click starts a body swing in Update,
 * plays the dig animation and counts a pick. Once the animation ends, the SwitchVehicle coroutine
 * either asks for another pick or hands control to the dumper through the camera's
 * VehicleController. Update and the coroutine share status, yamount, Counter and dumped.
 */
using System.Collections;
using UnityEngine;

public class excavatormovement : MonoBehaviour
{

	public GameObject dumperArrow;

	private bool status;

	private bool isjoystickup;

	private float yamount;

	private RaycastHit hit;

	private RaycastHit hit2;

	public Camera hcamera;

	private Ray ray;

	public GameObject excavatorinsand;

	public GameObject sandindumper;

	public GameObject excavatorbody;

	public GameObject joystick;

	public GameObject sandpar;

	public Sprite joyForward;

	public Sprite joyReverse;

	public GameObject fillAgainTextMesh;

	private Vector3 fillAgainTextMeshPos;

	public int howManyTimesPick;

	private int Counter;

	private bool dumped;

	private bool isJoyStickPressed;

	/// <summary>
	/// The array is indexed by scene build index, so the loaded scene's index must be below 18.
	/// Where the entry is 0, Counter is already 1 at its first comparison, so the dumper switch
	/// never happens.
	/// </summary>
	private int[] picksPerLevel = new int[]
	{
		0,
		0,
		0,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1,
		1
	};

	private void Start()
	{
		if (sandpar != null)
		{
			this.sandpar.SetActive(false);
		}
		this.howManyTimesPick = this.picksPerLevel[Application.loadedLevel];
		this.fillAgainTextMeshPos = this.fillAgainTextMesh.transform.localPosition;
		this.yamount = 0f;
		this.isjoystickup = true;
		this.dumped = false;
	}

	private void Update()
	{
		// While the arm swings out, yamount grows by 0.005 each frame and is also the number of
		// degrees turned that frame, so the turn speeds up; it passes 0.69 after about 139 frames.
		if (this.status && this.yamount <= 0.7f)
		{
			this.excavatorinsand.SetActive(true);
			this.yamount += 0.005f;
			if (this.yamount > 0.69)
			{
				// The first pick leaves the dumper's load alone. Later picks add 0.5 to its y
				// scale, and dumped stops this from repeating until SwitchVehicle clears it.
				if (this.Counter > 1 && !this.dumped)
				{
					this.sandindumper.transform.localScale = new Vector3(this.sandindumper.transform.localScale.x, this.sandindumper.transform.localScale.y + 0.5f, this.sandindumper.transform.localScale.z);
					this.dumped = true;
				}
				Debug.Log(this.yamount);
				this.status = false;
				this.excavatorinsand.SetActive(false);
				this.sandindumper.SetActive(true);
			}
			this.excavatorbody.transform.Rotate(0f, this.yamount, 0f);
		}
		// The swing back undoes the turn step by step until yamount drops below zero, and it can
		// begin in the same frame the swing out ends.
		if (!this.status && this.yamount >= 0f)
		{
			this.yamount -= 0.005f;
			this.excavatorbody.transform.Rotate(0f, -this.yamount, 0f);
		}
		this.ray = this.hcamera.ScreenPointToRay(Input.mousePosition);
		// isJoyStickPressed ignores further clicks until SwitchVehicle runs.
		if (Physics.Raycast(this.ray, out this.hit) && Input.GetMouseButtonDown(0) && this.hit.collider.gameObject == this.joystick && !this.isJoyStickPressed)
		{
			this.fillAgainTextMesh.transform.localPosition = this.fillAgainTextMeshPos;
			this.fillAgainTextMesh.SetActive(false);
			Debug.Log("new " + this.hit.collider.gameObject.name);
			this.status = !this.status;
			this.hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite = this.joyReverse;
			this.isjoystickup = !this.isjoystickup;
			this.isJoyStickPressed = true;
			base.animation.Play("Take 001");
			this.Counter++;
            // The delay equals the dig animation's length, so the pick's outcome is decided once
            // the animation finishes.
            StartCoroutine("SwitchVehicle", base.animation["Take 001"].length);
		}
	}

	private IEnumerator SwitchVehicle(float t)
	{
		yield return new WaitForSeconds(t);
		this.isJoyStickPressed = false;
		this.joystick.GetComponent<SpriteRenderer>().sprite = this.joyForward;
		// The counts must be exactly equal. The camera is retargeted first, then ChangeCar enables
		// the dumper.
		if (this.Counter == this.howManyTimesPick)
		{
			this.dumperArrow.SetActive(true);
			this.joystick.SetActive(false);
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("ChangeTarget");
			GameObject.FindWithTag("MainCamera").GetComponent<VehicleController>().ChangeCar();
			Debug.Log("Car Change");
			this.dumped = true;
		}
		else
		{
			this.fillAgainTextMesh.SetActive(true);
			this.dumped = false;
		}
	}
}
