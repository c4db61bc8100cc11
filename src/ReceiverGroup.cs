/// <summary>
/// Byte-backed receiver groups: Others is 0, All is 1, MasterClient is 2.
/// </summary>
public enum ReceiverGroup : byte
{
    Others = 0, 
    All = 1, 
    MasterClient = 2, 
}
