/*
 * Each frame starts a new coroutine that, second seconds later, sets chi's active state to
 * setactif.
 */
using UnityEngine;
using System.Collections;

public class explosion1 : MonoBehaviour 
{
	public GameObject chi;
	public bool setactif;
	public float second = 5f;
	void Update()
	{
		StartCoroutine(courout ());
	}
	
	IEnumerator courout()
	{
		yield return new WaitForSeconds(second);
		chi.SetActive(setactif);
	}
}
