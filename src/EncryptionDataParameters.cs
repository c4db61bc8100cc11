/// <summary>
/// Byte constants 0, 1 and 2 naming encryption data parameter keys.
/// </summary>
public static class EncryptionDataParameters
{
    public const byte Mode = 0;
    public const byte Secret1 = 1;
    public const byte Secret2 = 2;
}
