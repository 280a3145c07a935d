// Stand-in for taldario.DataStorage: decrypts the strings the product keeps encrypted (Base64 of a 16-byte IV followed by AES-CBC data).
using System;
using System.Security.Cryptography;
using System.Text;

namespace taldario.DataStorage
{
    public static class Data
    {
        private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes(typeof(Data).FullName));

        public static string Decrypt(string encrypted)
        {
            var data = Convert.FromBase64String(encrypted);
            if (data.Length == 0)
                return "";

            using var aes = Aes.Create();
            aes.Key = Key;
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
        }
    }
}
