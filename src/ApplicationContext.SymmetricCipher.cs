using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace System.Base
{
    public sealed partial class ApplicationContext
    {
        private partial class SymmetricCipher
        {
            public static string Encrypt(string source, string key, string algorithm = "TripleDES")
            {
                SymmetricAlgorithm symmetricAlgorithm = SymmetricAlgorithm.Create(algorithm);
                // TripleDES takes only 16- or 24-byte keys, counted as UTF-8 bytes; any other
                // length throws.
                symmetricAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                // A fixed IV makes equal source and key always give equal output.
                symmetricAlgorithm.IV = new byte[] { 0x12, 0x34, 0x56, 120, 0x90, 0xab, 0xcd, 0xef };
                ICryptoTransform transform = symmetricAlgorithm.CreateEncryptor();
                byte[] buffer = Encoding.UTF8.GetBytes(source);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                stream2.Write(buffer, 0, buffer.Length);
                // Emits the padded final block; with the default PKCS7 padding, 20 input bytes
                // become 24.
                stream2.FlushFinalBlock();
                string result = Convert.ToBase64String(stream.ToArray());
                stream2.Close();
                stream.Close();
                return result;
            }
        }
    }
}
