/*
 * Encrypts and decrypts byte arrays with AES-CBC and PKCS7 padding under a fixed static key and
 * IV, and can write encrypted bytes to a file. Both directions configure the provider identically,
 * so saved file contents decrypt through DecryptBytes.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FENLAVEL
{
    public class Criptografar
    {
        public static string key = "PLACEHOLDER_KEY_24_CHARS";

        /// <summary>
        /// Its ASCII bytes must number 16, the block size, or setting IV throws.
        /// </summary>
        public static string IV = "PLACEHOLDER_IV16";

        public static byte[] EncryptBytes(byte[] data2Encrypt)
        {
            AesCryptoServiceProvider provider = new AesCryptoServiceProvider();
            provider.BlockSize = 128;
            provider.KeySize = 256;
            // Setting Key resets the key size to the ASCII byte count of key, overriding the 256
            // set above.
            provider.Key = Encoding.ASCII.GetBytes(key);
            provider.IV = Encoding.ASCII.GetBytes(IV);
            provider.Padding = PaddingMode.PKCS7;
            provider.Mode = CipherMode.CBC;
            ICryptoTransform transform = provider.CreateEncryptor(provider.Key, provider.IV);
            // Padding rounds the output up to a 16-byte multiple: 20 input bytes give 32, and 16
            // also give 32.
            byte[] buffer = transform.TransformFinalBlock(data2Encrypt, 0, data2Encrypt.Length);
            transform.Dispose();
            provider.Dispose();
            return buffer;
        }

        public static byte[] DecryptBytes(byte[] data2Decrypt)
        {
            AesCryptoServiceProvider provider = new AesCryptoServiceProvider();
            provider.BlockSize = 128;
            provider.KeySize = 256;
            provider.Key = Encoding.ASCII.GetBytes(key);
            provider.IV = Encoding.ASCII.GetBytes(IV);
            provider.Padding = PaddingMode.PKCS7;
            provider.Mode = CipherMode.CBC;
            ICryptoTransform transform = provider.CreateDecryptor(provider.Key, provider.IV);
            // Input that is not a multiple of 16 bytes, or has bad padding, throws
            // CryptographicException.
            byte[] buffer = transform.TransformFinalBlock(data2Decrypt, 0, data2Decrypt.Length);
            transform.Dispose();
            provider.Dispose();
            return buffer;
        }

        public static void SalvaArquivoEncriptado(string nomeArquivo, byte[] data)
        {
            byte[] buf = EncryptBytes(data);
            // FileMode.Create overwrites any existing file.
            using (BinaryWriter bw = new BinaryWriter(new FileStream(nomeArquivo, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                bw.Write(buf);
                bw.Flush();
                bw.Close();
            }
        }
    }
}
