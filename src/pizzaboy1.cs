/*
 * After 10.7 seconds, swaps the pizza box for the pizza and plays idlebaba, then removes this
 * object 10.7 seconds later, 21.4 seconds after start.
 */
using System.Collections;
using UnityEngine;

public class pizzaboy1 : MonoBehaviour
{
	public GameObject pizzaboyBox;

	public GameObject pizza;

	public GameObject animationBaba;

	private void Start()
	{
		base.StartCoroutine("pizzaboy");
	}

	private void Update()
	{
	}

	private IEnumerator pizzaboy()
	{
		yield return new WaitForSeconds(10.7f);
		this.pizzaboyBox.SetActive(false);
		this.pizza.SetActive(true);
		this.animationBaba.GetComponent<Animation>().Play("idlebaba");
		yield return new WaitForSeconds(10.7f);
		Destroy(gameObject);
	}
}
