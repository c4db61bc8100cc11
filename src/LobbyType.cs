/// <summary>
/// Byte-backed lobby types valued 0, 2 and 3, with no member at 1.
/// </summary>
public enum LobbyType : byte
{
    Default = 0, 
    SqlLobby = 2, 
    AsyncRandomLobby = 3, 
}
