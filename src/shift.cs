/*
 * On start, copies the first 11 of t's renderer materials into materials, so that renderer must
 * have at least 11.
 */
using UnityEngine;

public class shift : MonoBehaviour
{
	public GameObject t;

	public Material[] materials;

	private void Start()
	{
		this.materials = new Material[11];
		for (int i = 0; i < this.materials.Length; i++)
		{
			this.materials[i] = this.t.GetComponent<Renderer>().materials[i];
		}
	}

	private void Update()
	{
	}
}
