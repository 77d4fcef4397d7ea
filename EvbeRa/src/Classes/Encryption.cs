using System;
using System.Security.Cryptography;
using System.Text;

namespace EvbeRa.Classes
{
    /// <summary>
    /// Encrypts a text with a pass phrase as the web service stores passwords: AES (CBC) with the key
    /// and IV taken from the phrase's hashes, so the same text and phrase always give the same Base64
    /// text, which the service compares.
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(string text, string key)
        {
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                var bytes = Encoding.UTF8.GetBytes(text);
                using (var encryptor = aes.CreateEncryptor())
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
