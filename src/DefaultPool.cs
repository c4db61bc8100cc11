/// <summary>
/// Four independent enums listing rigidbody and transform serialize choices, log verbosity levels
/// and view synchronization modes.
/// </summary>
public enum OnSerializeRigidBody
{
    OnlyVelocity,
    OnlyAngularVelocity,
    All
}
public enum OnSerializeTransform
{
    OnlyPosition,
    OnlyRotation,
    OnlyScale,
    PositionAndRotation,
    All
}
public enum PhotonLogLevel
{
    ErrorsOnly,
    Informational,
    Full
}
public enum ViewSynchronization
{
    Off,
    ReliableDeltaCompressed,
    Unreliable,
    UnreliableOnChange
}
