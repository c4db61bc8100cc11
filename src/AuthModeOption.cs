/// <summary>
/// Lists three authentication mode options, valued 0 through 2 by default.
/// </summary>
public enum AuthModeOption
{
    Auth, 
    AuthOnce, 
    AuthOnceWss
}
