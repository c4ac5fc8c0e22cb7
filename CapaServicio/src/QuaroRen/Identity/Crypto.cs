/*
 * Encryption and decryption both build the same AES instance from a fixed passphrase and salt.
 * Text encrypted in one run therefore decrypts in any later one. The Base64 text is what gets
 * stored.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaroRen.Identity
{
    /// <summary>
    /// Reversible encryption of a short text into one printable (Base64) line, as Cont.txt and
    /// the users' passwords keep it.
    /// </summary>
    public static class Crypto
    {
        private static readonly byte[] Sal = Encoding.ASCII.GetBytes("QuaroRen.Identity");

        private static SymmetricAlgorithm Algoritmo()
        {
            var aes = Aes.Create();
            // Derived bytes come from one stream: the key is the first 32 bytes (AES-256) and the
            // IV the next 16, the AES block size. Swapping the two calls would change both values,
            // and stored text would no longer decrypt.
            using (var derivador = new Rfc2898DeriveBytes("QuaroRen-Marcaje", Sal, 1000))
            {
                aes.Key = derivador.GetBytes(32);
                aes.IV = derivador.GetBytes(16);
            }
            return aes;
        }

        public static string EncryptString(string texto)
        {
            using (var aes = Algoritmo())
            using (var cifrador = aes.CreateEncryptor())
            {
                var datos = Encoding.UTF8.GetBytes(texto);
                // With the default PKCS7 padding the output is a whole number of 16-byte blocks. A
                // 5-byte text becomes 16 bytes, which is 24 Base64 characters, and even empty text
                // gives one block.
                return Convert.ToBase64String(cifrador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }

        public static string DecryptString(string cifrado)
        {
            using (var aes = Algoritmo())
            using (var descifrador = aes.CreateDecryptor())
            {
                // Text that is not valid Base64 throws FormatException here. Bytes not produced by
                // EncryptString can throw CryptographicException at the padding check.
                var datos = Convert.FromBase64String(cifrado);
                return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(datos, 0, datos.Length));
            }
        }
    }
}
