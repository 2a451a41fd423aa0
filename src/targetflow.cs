using UnityEngine;

public class targetflow : MonoBehaviour
{
	public Transform target;

	private void Start()
	{
	}

	private void Update()
	{
		// Follows the target on x and z while keeping its own height.
		base.transform.position = new Vector3(this.target.transform.position.x, base.transform.position.y, this.target.transform.position.z);
	}
}
