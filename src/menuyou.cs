using UnityEngine;
using System.Collections;

public class menuyou : MonoBehaviour 
{
	public bool volm = true;
	
	void Update()
	{
		// GetKeyDown is true only on the frame escape goes down, so holding it starts one switch.
		if (Input.GetKeyDown("escape"))
		{
			SwitchLevel ("menu");
		}
		// M toggles all game audio between silent and full volume. volm tracks the current state.
		if (Input.GetKeyDown("m"))
		{
			if (volm == true)
			{
				AudioListener.volume = 0f;
				volm = false;
			}else
			{
				AudioListener.volume = 1f;
				volm = true;
			}
		}
	}
	
	public void SwitchLevel(string level)
	{
		StartCoroutine(DoSwitchLevel(level));
	}
	
	/// <summary>
	/// Leaves the network first, so the menu loads offline.
	/// </summary>
	private IEnumerator DoSwitchLevel(string level)
	{
		PhotonNetwork.Disconnect();
		while(PhotonNetwork.connected) 
		{
			yield return null;
		}
		Application.LoadLevel(level);
	}
}
