/*
 * Inner envelope of a packet: type code, error code and a data string.
 */
using System;

public class ChatMessageVO
{
    public int error_code;
    public int type;
    public String data = "";
}
