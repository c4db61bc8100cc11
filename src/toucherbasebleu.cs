/*
 * When a collider named touchebleu enters this trigger, it waits two seconds and disconnects from
 * Photon. It then polls each frame until disconnected and loads bravobleu.
 */
using UnityEngine;
using System.Collections;

public class toucherbasebleu : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "touchebleu")
		{
			Debug.Log("ok");
			SwitchLevel ("bravobleu");
		}
	}
	
	public void SwitchLevel(string level)
	{
		StartCoroutine(DoSwitchLevel(level));
	}
	
	private IEnumerator DoSwitchLevel(string level)
	{
		yield return new WaitForSeconds(2);
		PhotonNetwork.Disconnect();
		while(PhotonNetwork.connected) 
		{
			yield return null;
		}
		Application.LoadLevel(level);
	}
}
