/*
 * Thin static wrappers that send strings through BXBase64Util for Base64 decoding and encoding.
 */
using UnityEngine;

public class Base64Utils
{
    public static string decode(string data)
    {
        return BXBase64Util.Base64Decode(data);
    }

    public static string encode(string data)
    {
        return BXBase64Util.Base64Encode(data);
    }
}
