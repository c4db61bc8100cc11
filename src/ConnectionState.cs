/// <summary>
/// Five connection states, from Disconnected to InitializingApplication, numbered 0 to 4.
/// </summary>
public enum ConnectionState
{
    Disconnected, 
    Connecting, 
    Connected, 
    Disconnecting, 
    InitializingApplication, 
}
