using System.Security.Cryptography;
using System.Text;

namespace DRAMEREL.Domain.Core.Criptografia
{
    /// <summary>
    /// AES-256 (CBC, PKCS7) keyed by a text secret. The cipher text is Base64 of a random IV
    /// followed by the encrypted bytes, so it can be kept in a text column or a text file.
    /// </summary>
    public static class Cryptografia
    {
        /// <summary>
        /// The secret of the connection file Conecta.include.
        /// </summary>
        public const string ChaveDataBase = "DRAMEREL.Conecta.include";

        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("DRAMEREL.Salt");

        public static string ChaveCriptografiaRandomica()
        {
            return Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        }

        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using var aes = CriarAes(sharedSecret);
            aes.GenerateIV();
            var cifrado = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
            return Convert.ToBase64String(aes.IV.Concat(cifrado).ToArray());
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            var dados = Convert.FromBase64String(cipherText);
            using var aes = CriarAes(sharedSecret);
            var iv = dados.Take(16).ToArray();
            return Encoding.UTF8.GetString(aes.DecryptCbc(dados.Skip(16).ToArray(), iv));
        }

        private static Aes CriarAes(string sharedSecret)
        {
            var aes = Aes.Create();
            aes.Key = Rfc2898DeriveBytes.Pbkdf2(sharedSecret, Salt, 1000, HashAlgorithmName.SHA256, 32);
            return aes;
        }
    }
}
