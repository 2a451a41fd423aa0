using UnityEngine;

public class s : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Calls Play every frame, which restarts the clip before it can finish.
	/// </summary>
	private void Update()
	{
        (base.transform.GetComponent(typeof(AudioSource)) as AudioSource).Play();
	}
}
