/*
 * String checks, plus symmetric encryption of text for stored data. SetDEncryptKey fills one
 * shared static key, which CreateAes reads again on every Encrypt or Decrypt. The key must
 * therefore be set before any encryption, and text encrypted under one key will not decrypt after
 * the key changes. TypeConvert's EncryptToString and DecryptToString wrap these internal methods.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace CL.Utility
{
    /// <summary>
    /// 字符串辅助，并保存数据加解密所用的密钥
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Shared by all callers and threads; SetDEncryptKey replaces it as a whole.
        /// </summary>
        private static string dEncryptKey = string.Empty;

        /// <summary>
        /// 设置数据加解密密钥（AES-256-CBC：密钥为密钥串UTF-8的SHA256，向量为其MD5，密文为Base64）
        /// </summary>
        public static void SetDEncryptKey(string key)
        {
            // A null key is stored as empty text, so CreateAes always has a string to encode.
            dEncryptKey = key ?? string.Empty;
        }

        public static string GenerateStringID()
        {
            // Gives 32 hex digits with no hyphens.
            return Guid.NewGuid().ToString("N");
        }

        public static bool HasCHZN(string text)
        {
            // True when any character lies in U+4E00 to U+9FA5; null counts as empty and gives
            // false.
            return Regex.IsMatch(text ?? string.Empty, @"[\u4e00-\u9fa5]");
        }

        public static bool IsEmail(string email)
        {
            return Regex.IsMatch(email ?? string.Empty, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        public static bool IsMobilePhone(string tel)
        {
            // Needs exactly eleven digits, starting with 1 and then a digit from 3 to 9.
            return Regex.IsMatch(tel ?? string.Empty, @"^1[3-9]\d{9}$");
        }

        internal static string Encrypt(string text)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        internal static string Decrypt(string text)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                // Throws FormatException for non-Base64 input and CryptographicException for a
                // wrong key or bad padding; DecryptToString catches both.
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes()
        {
            byte[] key = Encoding.UTF8.GetBytes(dEncryptKey);
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // SHA256 yields 32 bytes, which gives a 256-bit AES key.
                aes.Key = sha.ComputeHash(key);
            }
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields 16 bytes, the size of the AES block that the IV must match.
                aes.IV = md5.ComputeHash(key);
            }
            return aes;
        }
    }
}
