/// <summary>
/// Holds the channel id for a create request; is_auto_release starts at 1.
/// </summary>
public class C2S_CreateChannel
{
    public string channel_id;
    public int is_auto_release = 1;
}
