/*
 * Hides every machine in exc except the one indexed by the "choice" preference and turns on the
 * audio listener. ChangeCar switches off the driving and rotation scripts on the other machines,
 * then makes the dumper physical and drivable.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour
{
	public GameObject excavator1;

	public GameObject excavator2;

	public GameObject dumper;

	public GameObject[] exc;

	private void Start()
	{
		this.ActiveExc();
		GetComponent<AudioListener>().enabled = true;
	}
			
	public void ActiveExc()
	{
		for (int i = 0; i < this.exc.Length; i++)
		{
			// The stored index is compared on each pass, so a choice outside the array's range
			// hides every machine.
			if (i != PlayerPrefs.GetInt("choice"))
			{
				this.exc[i].SetActive(false);
			}
		}
	}

	private void Update()
	{
	}

	public void ChangeCar()
	{
		for (int i = 0; i < this.exc.Length; i++)
		{
			if (i != PlayerPrefs.GetInt("choice"))
			{
				this.exc[i].GetComponent<CarController>().enabled = false;
				this.exc[i].GetComponent<Rotation>().enabled = false;
			}
		}
		// The dumper is made non-kinematic before its controller is enabled and reset with
		// Default.
		this.dumper.rigidbody.isKinematic = false;
		this.dumper.GetComponent<CarController>().enabled = true;
		this.dumper.GetComponent<CarController>().Default();
		this.dumper.GetComponent<Rotation>().enabled = true;
	}

	public void ApplyBreaks(bool brake)
	{
		this.excavator1.SendMessage("ApplyBreaks");
		this.dumper.SendMessage("ApplyBreaks");
	}
}
