using UnityEngine;

/// <summary>
/// Drives its vehicle forward at enginePower while enabled; the brake button stops and starts it.
/// </summary>
public class CarController : MonoBehaviour
{
	// Shared by every vehicle and read by tyrerotate.
	public static bool apply_brakes;

	public float enginePower = 10f;

	private bool braking;

	/// <summary>
	/// The reset state: brakes off.
	/// </summary>
	public void Default()
	{
		this.braking = false;
		CarController.apply_brakes = false;
	}

	/// <summary>
	/// Sent by VehicleController to each vehicle; every press switches this vehicle's brakes.
	/// </summary>
	private void ApplyBreaks()
	{
		this.braking = !this.braking;
		CarController.apply_brakes = this.braking;
	}

	private void Update()
	{
		if (!CarController.apply_brakes)
		{
			base.transform.position = base.transform.position + base.transform.forward * (this.enginePower * Time.deltaTime);
		}
	}
}
