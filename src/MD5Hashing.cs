/*
 * Hashes a string with MD5 and returns the 16-byte digest as 32 lowercase hex characters, encoding
 * the text as UTF-8 unless another encoding is passed.
 */
using System.Text;
using System.Security.Cryptography;

public sealed class MD5Hashing
{
    private MD5Hashing()
    {
    }
    private static MD5 md5 = MD5.Create();

    public static string GetMD5(string sourceString)
    {
        return GetMD5(Encoding.UTF8, sourceString);
    }

    public static string GetMD5(Encoding encode, string sourceString)
    {
        byte[] b = md5.ComputeHash(encode.GetBytes(sourceString));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < b.Length; i++)
        {
            // "x2" writes each byte as two lowercase hex digits, so 10 becomes "0a".
            sb.Append(b[i].ToString("x2"));
        }
        return sb.ToString();
    }


}
