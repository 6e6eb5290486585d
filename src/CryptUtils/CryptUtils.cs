using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

using System.Security.Cryptography;

namespace CryptUtils
{
    /// <summary>
    /// MD5 helper that returns the digest as a 32-character lowercase hex string.
    /// </summary>
    static class CryptUtilsMd5
    {
      public static string ComputeHashString(string S)
      {
        MD5 hasher = MD5.Create();
        // Encoding.Default is the system's default code page, so non-ASCII input can hash
        // differently on machines with different settings.
        byte[] data = hasher.ComputeHash(System.Text.Encoding.Default.GetBytes(S));
        string sBuffer = "";
        foreach (byte I in data)
        {
            // Pads each byte to two digits, so 0x0A gives "A", then "0A", and finally "0a" after
            // lowering.
            sBuffer += I.ToString("X").PadLeft(2, '0');
        }

        return sBuffer.ToLower();
      }
    }

    static class CryptUtilsTripleDES
    {
        /// <summary>
        /// EncodeString and DecodeString share this 24-byte key and the 8-byte IV, so text from
        /// EncodeString decodes only with these same values.
        /// </summary>
        private static readonly byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
        private static readonly byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        //============================================================
        // encode a string

        public static String EncodeString(String Data)
        {
            // Null input is encrypted exactly like an empty string, so both give the same output.
            try
            {
                // possibly convert null to empty string
                if (Data == null)
                    Data = "";

                // create a MemoryStream so that the process can be done without I/O files
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();

                // create Crypto Stream that transforms a stream using the encryption
                System.Security.Cryptography.CryptoStream encStream = new System.Security.Cryptography.CryptoStream(memStream, new TripleDESCryptoServiceProvider().CreateEncryptor(key,iv), System.Security.Cryptography.CryptoStreamMode.Write);

                // convert data to a byte array
                byte[] toEncrypt = System.Text.Encoding.UTF8.GetBytes(Data);

                // write all data to the crypto stream and flush it
                encStream.Write(toEncrypt, 0, toEncrypt.Length);
                // FlushFinalBlock writes the final padded block; ToArray before it would miss that
                // block. With the default PKCS7 padding, 5 UTF-8 bytes become 8 bytes (12 Base64
                // chars), and 8 bytes become 16 (24 chars).
                encStream.FlushFinalBlock();

                // get the resulting encrypted array of bytes
                byte[] encryptedBytes = memStream.ToArray();

                // close both streams
                encStream.Close();
                memStream.Close();

                // return a Base64 string representation of the encrypted binary data
                String encypt64 = System.Convert.ToBase64String(encryptedBytes);
                return encypt64;
            }
            catch (Exception ex)
            {
                // Every failure surfaces as a plain Exception, with the original kept as
                // InnerException.
                throw new Exception("Error while encoding data. " + ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name, ex);
            }
        }

        //============================================================
        // decode a string

        public static String DecodeString(String Data)
        {
            // Null input or input that is not Base64 throws here and is wrapped below.
            try
            {
                // convert from Base64 to binary
                byte[] bytes = System.Convert.FromBase64String(Data);

                // create a MemoryStream with the input
                System.IO.MemoryStream memStream = new System.IO.MemoryStream(bytes);

                // create Crypto Stream that transforms a stream using the decryption
                System.Security.Cryptography.CryptoStream decStream = new System.Security.Cryptography.CryptoStream(memStream, new TripleDESCryptoServiceProvider().CreateDecryptor(key, iv), System.Security.Cryptography.CryptoStreamMode.Read);

                // read all data from the crypto stream
                byte[] fromEncrypt = new byte[Data.Length];
                // Base64 text is longer than its decoded bytes, so a buffer of Data.Length is at
                // least as large as the plaintext.
                decStream.Read(fromEncrypt, 0, fromEncrypt.Length);

                // Removes every NUL character, including any inside the decrypted text, not only
                // the unused tail of the buffer.
                return System.Text.Encoding.UTF8.GetString(fromEncrypt).Replace("\0", string.Empty);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while decoding data. " + ex.TargetSite.DeclaringType + "." + ex.TargetSite.Name, ex);
            }
        }
    }
}
