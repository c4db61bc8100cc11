/// <summary>
/// Three ownership options: Fixed, Takeover and Request, in that order.
/// </summary>
public enum OwnershipOption
{
    Fixed, 
    Takeover, 
    Request
}
