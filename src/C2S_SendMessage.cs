/// <summary>
/// Holds the fields ChatSocketManager.SendMessage fills in and serializes into a send request.
/// </summary>
public class C2S_SendMessage
{
    public string channel_id;
    public string message;
    public string parameter;
    public string check_parameter;
    public int is_check_message = 1;
    public string check_lib = "local";
}
