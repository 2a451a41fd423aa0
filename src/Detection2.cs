using UnityEngine;

/// <summary>
/// On the Player vehicle: raises pizzaboy when the vehicle enters the parking2 trigger;
/// CollisionDetection then moves the player there and lowers it.
/// </summary>
public class Detection2 : MonoBehaviour
{
	public static bool pizzaboy;

	private void OnTriggerEnter(Collider other)
	{
		if (other.name == "parking2")
		{
			Detection2.pizzaboy = true;
		}
	}
}
