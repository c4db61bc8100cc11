/*
 * Hides the owner's own body meshes and shows them on remote copies. When the owner enters a
 * trigger named touchebleu, it disconnects from Photon and polls each frame until disconnected.
 * Then it loads menud.
 */
using UnityEngine;
using System.Collections;
public class connectplayertouchrouge : MonoBehaviour 
{
	public PhotonView nView;
	public SkinnedMeshRenderer meshyou;
	public MeshRenderer meshyou2;
	
	void Start()
	{
		if(nView.isMine)
		{
			meshyou.enabled  = false;
			meshyou2.enabled  = false;
		}
		else
		{
			meshyou.enabled  = true;
			meshyou2.enabled  = true;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "touchebleu" && nView.isMine)
		{
			Debug.Log("ok");
			SwitchLevel ("menud");
		}
	}
	
	public void SwitchLevel(string level)
	{
		StartCoroutine(DoSwitchLevel(level));
	}
	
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
