/*
 * Connects to Photon and joins or creates one hidden room. It shows a waiting box until the room
 * is joined, then a red/blue team picker. The picker spawns the chosen team's networked player
 * prefab at that team's spawn point.
 */
using UnityEngine;
public class connectnet : MonoBehaviour
{
	public Transform spawnpoint;
	public Transform spawnpoint2;
	public bool joinroomyou;
	public string rooms = "fpsmulti";
	public string playerPrefabName = "fpsjou";
	public string playerPrefabNameRouge = "fpsjourouge";
	public string playerPrefabNameBleu = "fpsjoubleu";
	public string equipe = string.Empty;
	public bool mort = true;
	
	void Start()
	{
		PhotonNetwork.ConnectUsingSettings("v.3.3.2"); 
	}
	
	void OnConnectedToMaster()
	{
		// The room is left out of lobby listings, so players reach it only through the fixed name
		// in rooms, and it holds at most 20 players.
		RoomOptions options = new RoomOptions();
		options.IsVisible = false;
		options.MaxPlayers = 20;
		PhotonNetwork.JoinOrCreateRoom (rooms, options, TypedLobby.Default);
		Debug.Log("OK");
	}
	
	void OnJoinedRoom()
	{
		joinroomyou = true;
	}
	
	void OnGUI()
	{
		// Each team button sets equipe and clears mort, so the picker is drawn only until the
		// first choice is made.
		if (mort == true)
		{
			if (joinroomyou == true)
			{
				if (equipe == string.Empty)
				{
					GUI.Box(new Rect(Screen.width / 2 -125,Screen.height/ 2 -50, 250, 75), "Choisissez votre équipe");
					if(GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height/ 2 - 15, 75, 30), "Rouge") )
					{
						equipe = "rouge";
						mort = false;
						PhotonNetwork.Instantiate(playerPrefabNameRouge, spawnpoint.position, spawnpoint.rotation, 0);
					}
					if(GUI.Button(new Rect(Screen.width / 2 + 25, Screen.height/ 2 - 15, 75, 30), "Bleu") )
					{ 
						equipe = "bleu";
						mort = false;
						PhotonNetwork.Instantiate(playerPrefabNameBleu, spawnpoint2.position, spawnpoint2.rotation, 0);
					}
				}
			}
			else
			{
				GUI.Box(new Rect(Screen.width / 2 -125,Screen.height/ 2 -50, 250, 75), "Attendez ...");
			}
		}
	}
}
