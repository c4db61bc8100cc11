using UnityEngine;

public class netfes : MonoBehaviour 
{
	public PhotonView nView;
	public MeshRenderer meshyou;
	
	void Start()
	{
		// Both branches hide the mesh, so it is shown neither to the owner nor on remote copies.
		if(nView.isMine)
		{
			meshyou.enabled  = false;
		}
		else
		{
			meshyou.enabled  = false;
		}
	}
}
