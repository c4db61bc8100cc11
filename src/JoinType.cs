/// <summary>
/// Internal room join operation kinds, valued 0 through 3.
/// </summary>
internal enum JoinType
{
    CreateRoom = 0, 
    JoinRoom = 1, 
    JoinRandomRoom = 2, 
    JoinOrCreateRoom = 3, 
}
