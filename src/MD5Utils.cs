/*
 * Forwards to BXMD5Util.GetMD5 with false; ChatSocketUtil uses it to sign and check packets.
 */
using System;
using System.Security.Cryptography;

public class MD5Utils
{
    public static String hex_md5(String name)
    {
        return BXMD5Util.GetMD5(name, false);
    }
}
