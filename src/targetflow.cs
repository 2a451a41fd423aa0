/*
 * Keeps this object above target in x and z while holding its own height. The messages SetTar,
 * SetTar2 and ChangeTarget switch target to tar, tar2 or changeTar.
 */
using UnityEngine;

public class targetflow : MonoBehaviour
{
	public Transform target;

	// Where the camera's messages point it, as the scene hands them.
	public Transform tar;

	public Transform tar2;

	public Transform changeTar;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = new Vector3(this.target.transform.position.x, base.transform.position.y, this.target.transform.position.z);
	}

	private void SetTar()
	{
		this.target = this.tar;
	}

	private void SetTar2()
	{
		this.target = this.tar2;
	}

	private void ChangeTarget()
	{
		this.target = this.changeTar;
	}
}
