/*
 * Checks that Encryption.EncryptFile writes a file in which the plaintext does not show through,
 * and that only the right password recovers it. The test decrypts the file on its own, deriving
 * the key with PBKDF2 over SHA-256 from the stored salt and Encryption.Iterations. Any change to
 * the file layout, iteration count or algorithm in Encryption therefore breaks this test.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Quick_Dislipidemie_2.Tests
{
    public class EncryptionTests
    {
        // Reads the layout stated in Encryption: salt(16) | IV(16) | AES-256-CBC ciphertext.
        private static byte[] Decrypt(byte[] file, string password)
        {
            using (var kdf = new Rfc2898DeriveBytes(password, file.Take(16).ToArray(), Encryption.Iterations, HashAlgorithmName.SHA256))
            using (var aes = Aes.Create())
            {
                // 32 bytes give the AES-256 key; the IV is the 16 bytes after the salt, so the
                // ciphertext starts at offset 32.
                aes.Key = kdf.GetBytes(32);
                aes.IV = file.Skip(16).Take(16).ToArray();
                // A wrong key usually fails PKCS7 padding removal, which throws; that failure is
                // turned into null here.
                try { return aes.CreateDecryptor().TransformFinalBlock(file, 32, file.Length - 32); }
                catch (CryptographicException) { return null; }
            }
        }

        [Fact]
        public void EncryptFile_OutputDecryptsOnlyWithItsPassword()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                byte[] plain = Encoding.UTF8.GetBytes("<Scheda><CodicePaziente>RSSMRA60A01H501U</CodicePaziente></Scheda>");
                string xml = Path.Combine(dir, "scheda.xml"), opn = Path.Combine(dir, "scheda.opn");
                File.WriteAllBytes(xml, plain);

                new Encryption().EncryptFile(xml, opn, "ENCRYPTION_PASSWORD");

                byte[] file = File.ReadAllBytes(opn);
                Assert.DoesNotContain("RSSMRA60A01H501U", Encoding.UTF8.GetString(file));
                Assert.Equal(plain, Decrypt(file, "ENCRYPTION_PASSWORD"));
                byte[] wrong = Decrypt(file, "altra password");
                // Either null or different bytes is accepted, because a wrong key can by chance
                // produce padding that looks valid.
                Assert.True(wrong == null || !wrong.SequenceEqual(plain));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
