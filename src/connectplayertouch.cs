/*
 * Hides the owner's own body meshes and shows them on remote copies. When the owner's collider
 * enters a trigger named touche, it loads the menud scene.
 */
using UnityEngine;
public class connectplayertouch : MonoBehaviour 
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
		if (other.gameObject.name == "touche" && nView.isMine)
		{
			Debug.Log("ok");
			Application.LoadLevel("menud");
		}
	}
}
