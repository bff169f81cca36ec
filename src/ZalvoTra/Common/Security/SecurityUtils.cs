using System;
using System.Security.Cryptography;
using System.Text;

namespace ZalvoTra.Common.Security
{
    internal static class SecurityUtils
    {
        /// <summary>
        /// Encrypts the UTF-8 text with the RSA public key given as XML and returns it as Base64.
        /// </summary>
        public static string EncryptStringRSA(string text, string publicKeyXml)
        {
            using (var rsa = RSA.Create())
            {
                rsa.FromXmlString(publicKeyXml);
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), RSAEncryptionPadding.Pkcs1));
            }
        }
    }
}
