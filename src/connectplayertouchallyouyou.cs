/*
 * Hides the owner's own body meshes and shows them on remote copies. When the owner enters a
 * trigger named toucheallyouyou, it disconnects from Photon and waits frame by frame until the
 * connection reports closed. Then it loads menud.
 */
using UnityEngine;
using System.Collections;
public class connectplayertouchallyouyou : MonoBehaviour 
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
		if (other.gameObject.name == "toucheallyouyou" && nView.isMine)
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
