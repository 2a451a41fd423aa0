/*
 * Moves this object toward Target at one unit per second and stops there without overshooting.
 */
using UnityEngine;

public class enem : MonoBehaviour
{
	public Transform Target;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = Vector3.MoveTowards(base.transform.position, this.Target.position, 1f * Time.deltaTime);
	}
}
