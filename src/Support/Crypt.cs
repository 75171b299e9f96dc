using System;
using System.Security.Cryptography;
using System.Text;

namespace BRALEVAN.Support
{
    public static class Crypt
    {
        // Suffix counter for names of copied settings (AdminInterface).
        public static int programCounter = 1;

        public static string B64_Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        // Throws when the text is not Base64; callers rely on that to stop decoding.
        public static string B64_Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim()));
        }

        // Decodes when the text is Base64 of UTF-8 text, otherwise gives it back as it is.
        public static string B64_TryDecode(string text)
        {
            try { return new UTF8Encoding(false, true).GetString(Convert.FromBase64String(text.Trim())); }
            catch { return text; }
        }

        public static string getGUID()
        {
            return Guid.NewGuid().ToString();
        }

        // Lower-case hex digest; callers upper-case it for t_user.password_md5.
        public static string getMd5(string text)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text ?? "")));
        }
    }
}
