/*
 * Wraps RSACryptoServiceProvider to encrypt and decrypt byte arrays in one step with PKCS#1 v1.5
 * padding, since the false argument turns OAEP off. Titkositas uses an embedded public-only key in
 * XML form, and Visszafejtes loads key XML that must hold the private part. Each call builds and
 * disposes its own provider. A CryptographicException is logged and turned into a null return,
 * while other exceptions reach the caller.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;

namespace Converter
{
    public class RSA
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static byte[] Titkositas(byte[] titkositandoAdat)
        {
            try
            {
                byte[] titkositottAdat;

                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    string PublicOnlyKeyXML = "<RSAKeyValue><Modulus>q5EApLBqKhxhbxkgOePvvIQywqvqPnoZgeuZX11bq" +
                                              "+aq3Ul2jY1o2ZXiU/Ug/IcF230gbIF5oJqju8m8u72CvBQmgm//d671KCvXmVPonQ9AyEeUmYdKZCaXi4Spd0Sj9LXUVQF" +
                                              "EKKyLLqaM4Q5J6Uw/T18bsgzWBNN5md6VkVk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                    RSA.FromXmlString(PublicOnlyKeyXML);
                    // With PKCS#1 v1.5 the input may be at most the modulus length minus 11 bytes.
                    // Longer input throws CryptographicException and so yields null.
                    titkositottAdat = RSA.Encrypt(titkositandoAdat, false);
                }

                return titkositottAdat;
            }
            catch (CryptographicException ex)
            {
                log.Error(ex);
                return null;
            }
        }
        public static byte[] Visszafejtes(byte[] titkositandoAdat)
        {
            try
            {
                byte[] titkositottAdat;

                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    string PublicAndPrivateKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";
                    RSA.FromXmlString(PublicAndPrivateKey);
                    // Decrypt throws CryptographicException when the data was not encrypted for
                    // this key pair, and Seged.CheckActivationCode then receives null.
                    titkositottAdat = RSA.Decrypt(titkositandoAdat, false);
                }

                return titkositottAdat;
            }
            catch (CryptographicException ex)
            {
                log.Error(ex);
                return null;
            }
        }
    }
}
