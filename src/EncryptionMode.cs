/// <summary>
/// Two encryption modes, with explicit values 0 and 10.
/// </summary>
public enum EncryptionMode
{
    PayloadEncryption = 0, 
    DatagramEncryption = 10, 
}
