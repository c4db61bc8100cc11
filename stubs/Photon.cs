// Stand-in for Photon's PUN client and its cloud: one local client, whose server answers on the
// next frame. The host makes other players' copies through the same prefab pool.
using System.Linq;
using UnityEngine;

public static class PhotonNetwork
{
	public static IPunPrefabPool PrefabPool;

	public static bool connected { get; private set; }

	public static bool ConnectUsingSettings(string gameVersion)
	{
		Engine.Later(() =>
		{
			connected = true;
			Broadcast("OnConnectedToMaster");
		});
		return true;
	}

	public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		Engine.Later(() => Broadcast("OnJoinedRoom"));
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
	{
		GameObject player = PrefabPool.Instantiate(prefabName, position, rotation);
		player.GetComponent<PhotonView>().isMine = true;
		return player;
	}

	public static void Disconnect()
	{
		connected = false;
	}

	static void Broadcast(string methodName)
	{
		foreach (GameObject o in Engine.level.Where(o => o.activeSelf).ToArray())
		{
			o.SendMessage(methodName);
		}
	}
}

public class PhotonView : MonoBehaviour
{
	public bool isMine;
}

public class RoomOptions
{
	public bool IsVisible = true;
	public byte MaxPlayers;
}

public class TypedLobby
{
	public static readonly TypedLobby Default = new TypedLobby();
}

public class PhotonStream
{
}

public struct PhotonMessageInfo
{
}
