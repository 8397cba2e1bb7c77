/*
 * Encrypts and decrypts strings with Rijndael, using a 256-bit key and a 128-bit IV that are both
 * derived from the passphrase, and returns the ciphertext as Base64. EncryptString and
 * DecryptString derive the key and IV the same way, so text encrypted by one with a given key
 * comes back through the other with that key.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Melralia.Browser.Encrypt
{
    class Encrypter
    {
        internal static string EncryptString(string data, string key)
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            // Encoding.Unicode is UTF-16 little-endian, so each character becomes two bytes;
            // DecryptString must decode with the same encoding.
            byte[] clearBytes = Encoding.Unicode.GetBytes(data);
            // The salt is the decimal text of the key's length, so a 12-character key gives the
            // two ASCII bytes of "12".
            byte[] saltBytes = Encoding.ASCII.GetBytes(key.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(key, saltBytes);

            // The 32 key bytes are taken first and the next 16 bytes become the IV, since
            // PasswordDeriveBytes continues its output stream; DecryptString must take them in the
            // same order.
            ICryptoTransform encryptor = rijndael.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(clearBytes, 0, clearBytes.Length);
            // FlushFinalBlock pads and writes the last block before the buffer is read; an empty
            // string still yields one padded 16-byte block.
            cryptoStream.FlushFinalBlock();
            byte[] encryptedData = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            string encryptedString = Convert.ToBase64String(encryptedData);
            return encryptedString;
        }

        internal static string DecryptString(string data, string key)
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            byte[] encryptedData = Convert.FromBase64String(data);
            byte[] saltBytes = Encoding.ASCII.GetBytes(key.Length.ToString());
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(key, saltBytes);

            ICryptoTransform decryptor = rijndael.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
            MemoryStream memoryStream = new MemoryStream(encryptedData);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            // A buffer the size of the ciphertext is enough because removing the padding makes the
            // plaintext shorter.
            byte[] plainText = new byte[encryptedData.Length];
            int decryptedCount = cryptoStream.Read(plainText, 0, plainText.Length);
            memoryStream.Close();
            cryptoStream.Close();
            // Only decryptedCount bytes are decoded, so the unused zero bytes at the end of the
            // buffer do not become characters.
            string decryptedData = Encoding.Unicode.GetString(plainText, 0, decryptedCount);
            return decryptedData;
        }
    }
}
