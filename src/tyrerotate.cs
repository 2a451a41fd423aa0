/*
 * Turns 4 degrees about x each frame while CarController.apply_brakes is false.
 */
using UnityEngine;

public class tyrerotate : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (!CarController.apply_brakes)
		{
			base.transform.Rotate(4f, 0f, 0f);
		}
	}
}
