/// <summary>
/// Holds the channel id that ChatSocketManager.QuitChannel serializes into a quit request.
/// </summary>
public class C2S_QuitChannel
{
    public string channel_id;
}
