/*
 * When a collider named toucherouge enters this trigger, it waits two seconds and disconnects from
 * Photon. It then polls each frame until disconnected and loads bravorouge.
 */
using UnityEngine;
using System.Collections;

public class toucherbase : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "toucherouge")
		{
			Debug.Log("ok");
			SwitchLevel ("bravorouge");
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
