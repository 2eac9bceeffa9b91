/*
 * Encrypts and decrypts strings with TripleDES in ECB mode, using an ASCII key held in a static
 * field. Ciphertext travels as Base64 text. Both methods build a fresh provider on every call.
 */
using System;
using System.Text;

using System.Security.Cryptography;

namespace HR.Module
{
    public class SecurityHelper
    {
        private static string Encrypt3DESKey = "PLACEHOLDER_3DES_KEY_24B";
        public static string Encrypt3DES(string str)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = System.Text.Encoding.ASCII.GetBytes(SecurityHelper.Encrypt3DESKey);
            des.Mode = CipherMode.ECB;
            ICryptoTransform ct = des.CreateEncryptor();

            // Null input is encrypted as an empty string. The provider's default padding is PKCS7,
            // which matches what Decrypt3DES sets explicitly.
            byte[] input = System.Text.Encoding.ASCII.GetBytes(str == null ? "" : str);
            return Convert.ToBase64String(ct.TransformFinalBlock(input, 0, input.Length));
        }

        public static string Decrypt3DES(string str)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = System.Text.Encoding.ASCII.GetBytes(SecurityHelper.Encrypt3DESKey);
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            ICryptoTransform ct = des.CreateDecryptor();
            string result = "";
            // Any failure is swallowed and returns "", whether from invalid Base64, bad padding or
            // a wrong key. Callers therefore cannot tell a failed decryption from an empty
            // plaintext.
            try
            {
                byte[] input = Convert.FromBase64String(str);
                result = System.Text.Encoding.ASCII.GetString(ct.TransformFinalBlock(input, 0, input.Length));
            }
            catch { }
            return result;
        }


    }
}
