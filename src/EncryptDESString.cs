/*
 * Converts text to and from Base64 DES ciphertext, using UTF-8 throughout and taking the first 8
 * characters of the key as both the key and the IV. EncryptDES lets any failure throw. DecryptDES
 * catches every exception and returns its input, so a stored value that was never encrypted reads
 * back unchanged.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace main
{
    public static class EncryptDESString
    {
        /// <summary>
        /// DES加密，密钥取key的前8个字节（同时作为向量），结果为base64字符串。
        /// </summary>
        public static string EncryptDES(string text, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(k, k), CryptoStreamMode.Write))
                {
                    byte[] b = Encoding.UTF8.GetBytes(text);
                    cs.Write(b, 0, b.Length);
                }
                // The array is read only after the CryptoStream is disposed, because disposal
                // writes the final padded block; 5 text bytes become 8 cipher bytes and 12 Base64
                // characters.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// DES解密；text不是EncryptDES的结果时（如默认密码“****”）原样返回。
        /// </summary>
        public static string DecryptDES(string text, string key)
        {
            try
            {
                byte[] k = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(k, k), CryptoStreamMode.Write))
                    {
                        byte[] b = Convert.FromBase64String(text);
                        cs.Write(b, 0, b.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception)
            {
                // Bad Base64, a key under 8 characters, or a padding failure from a wrong key all
                // end here.
                return text;
            }
        }
    }
}
