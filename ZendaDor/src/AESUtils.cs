/*
 * Decrypts Base64 text with AES using the caller's key and IV, leaving mode and padding at the
 * defaults of Aes.Create, and returns the plaintext as read by a StreamReader.
 */
using System;
using System.IO;
using System.Security.Cryptography;

public class AESUtils
{
    public static string Decrypt(string cipherText, byte[] key, byte[] iv)
    {
        using (Aes aes = Aes.Create())
        {
            // The key must be 16, 24 or 32 bytes and the IV 16 bytes, or these setters throw.
            aes.Key = key;
            aes.IV = iv;
            ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
            // Input that is not valid Base64 throws FormatException here.
            byte[] cipherBytes = Convert.FromBase64String(cipherText);

            using (MemoryStream memoryStream = new MemoryStream(cipherBytes))
            {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                {
                    using (StreamReader reader = new StreamReader(cryptoStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
}
