/*
 * Spins this object about its local y axis at 18 degrees per second, one full turn every 20
 * seconds.
 */
using UnityEngine;

public class rotationexcavator : MonoBehaviour
{
	public Texture trexdifuse1;

	public Texture t2;

	private void Start()
	{
	}

	private void Changemat()
	{
	}

	private void Update()
	{
		base.transform.Rotate(0f, 18f * Time.deltaTime, 0f);
	}
}
