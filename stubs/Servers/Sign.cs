// The chat protocol's signing as the game does it (BXMD5Util / BXBase64Util): base64 of the UTF-8
// JSON, signed with the lower-case hex md5 of message + shared key.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Servers
{
    public static class Sign
    {
        public static string Md5(string text)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string Base64Decode(string data)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        }
    }
}
