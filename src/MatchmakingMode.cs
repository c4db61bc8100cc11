/// <summary>
/// Byte-backed matchmaking modes, valued 0, 1 and 2.
/// </summary>
public enum MatchmakingMode : byte
{
    FillRoom = 0, 
    SerialMatching = 1, 
    RandomMatching = 2, 
}
