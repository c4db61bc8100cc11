/// <summary>
/// A single callback that takes a PhotonStream and its message info.
/// </summary>
public interface IPunObservable
{
    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}
