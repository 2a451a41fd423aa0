using UnityEngine;

public class s : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Plays the clip whenever it is not already playing, so it plays through.
	/// </summary>
	private void Update()
	{
		AudioSource source = GetComponent<AudioSource>();
		if (!source.isPlaying)
		{
			source.Play();
		}
	}
}
