/*
 * Clicking this object's collider turns on the waterfall object, and nothing here turns it off
 * again.
 */
using UnityEngine;

public class asdasdasd : MonoBehaviour
{
	public GameObject water;

	public GameObject waterfall;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		this.waterfall.SetActive(true);
	}
}
