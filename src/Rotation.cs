using UnityEngine;

/// <summary>
/// Steers its vehicle from the horizontal input while enabled.
/// </summary>
public class Rotation : MonoBehaviour
{
	public float turnSpeed = 60f;

	private void Update()
	{
		base.transform.Rotate(0f, Input.GetAxis("Horizontal") * this.turnSpeed * Time.deltaTime, 0f);
	}
}
