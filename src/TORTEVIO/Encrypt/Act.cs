using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TORTEVIO.Encrypt
{
    public static class Act
    {
        public static byte[] AESEncrypt256(byte[] PlainText, String Password)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);

            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            using (MemoryStream memoryStream = new MemoryStream())
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write))
            {
                cryptoStream.Write(PlainText, 0, PlainText.Length);
                cryptoStream.FlushFinalBlock();

                byte[] CipherBytes = memoryStream.ToArray();

                return CipherBytes;
            }
        }

        public static byte[] AESDecrypt256(byte[] EncryptedData, String Password)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            byte[] Salt = Encoding.ASCII.GetBytes(Password.Length.ToString());

            PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);

            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            using (MemoryStream memoryStream = new MemoryStream(EncryptedData))
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read))
            {
                byte[] PlainText = new byte[EncryptedData.Length];

                int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

                Array.Resize(ref PlainText, DecryptedCount);

                return PlainText;
            }
        }
    }
}
