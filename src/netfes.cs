using UnityEngine;

public class netfes : MonoBehaviour 
{
	public PhotonView nView;
	public MeshRenderer meshyou;
	
	void Start()
	{
		// The owner's own mesh is hidden; remote copies show it.
		if(nView.isMine)
		{
			meshyou.enabled  = false;
		}
		else
		{
			meshyou.enabled  = true;
		}
	}
}
