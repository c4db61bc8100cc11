/// <summary>
/// Byte-backed join modes, valued 0 through 3.
/// </summary>
public enum JoinMode : byte
{
    Default = 0, 
    CreateIfNotExists = 1, 
    JoinOrRejoin = 2, 
    RejoinOnly = 3, 
}
