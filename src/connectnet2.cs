/*
 * Connects to Photon and joins or creates the hidden room named in rooms, with up to 20 players.
 * As soon as that room is joined, it spawns playerPrefabName at spawnpoint.
 */
using UnityEngine;
public class connectnet2 : MonoBehaviour
{
	public Transform spawnpoint;
	public string rooms = "fpsmulti2";
	public string playerPrefabName = "fpsjou";
	
	void Start()
	{
		PhotonNetwork.ConnectUsingSettings("v.3.3.2"); 
	}

	void OnConnectedToMaster()
	{
		RoomOptions options = new RoomOptions();
		options.IsVisible = false;
		options.MaxPlayers = 20;
		PhotonNetwork.JoinOrCreateRoom (rooms, options, TypedLobby.Default);
		Debug.Log("OK");
	}

	void OnJoinedRoom()
	{
		PhotonNetwork.Instantiate (playerPrefabName, spawnpoint.position, spawnpoint.rotation, 0); 
	}
}
