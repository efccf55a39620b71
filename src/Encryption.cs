using System.IO;
using System.Security.Cryptography;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Encrypts a file with AES-256-CBC (PKCS7 padding) under a key derived from the password with
    /// PBKDF2 (HMAC-SHA256, 10000 iterations, random 16-byte salt).
    /// File layout: 16-byte salt | 16-byte IV | ciphertext of the whole input file.
    /// </summary>
    public class Encryption
    {
        internal const int Iterations = 10000;

        public void EncryptFile(string inPath, string outPath, string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);

            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
            using (Aes aes = Aes.Create())
            {
                aes.Key = kdf.GetBytes(32);
                aes.GenerateIV();
                using (FileStream input = File.OpenRead(inPath))
                using (FileStream output = File.Create(outPath))
                {
                    output.Write(salt, 0, salt.Length);
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        input.CopyTo(crypto);
                }
            }
        }
    }
}
