/// <summary>
/// Holds the id of the channel named in a delete request.
/// </summary>
public class C2S_DeleteChannel
{
    public string channel_id;
}
