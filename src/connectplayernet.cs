/*
 * Sets up a spawned player as either the local, owned copy or a remote one. The owner gets the
 * camera, audio listener, flare layer, character controller and first-person controller, with
 * gravity off, and the scene object camattent is hidden. Remote copies get all of these disabled
 * and gravity on.
 */
using UnityEngine;
public class connectplayernet : MonoBehaviour
{
	public Camera you;
	public AudioListener you1;
	public FlareLayer you2;
	public CharacterController you3;
	public GameObject you4;
	public Rigidbody you5;
	
	void Start()
	{
		PhotonView nView;
		nView = GetComponent<PhotonView>();
		you4 = GameObject.Find("camattent");
		
		if(nView.isMine)
		{
			you.enabled = true;
			you1.enabled = true;
			you2.enabled = true;
			you3.enabled = true;
			you5.useGravity = false;
			you4.SetActive(false);
			GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = true;
		}
		else
		{
			you.enabled = false;
			you1.enabled = false;
			you2.enabled = false;
			you3.enabled = false;
			you5.useGravity = true;
			GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;
		}
	}
}
