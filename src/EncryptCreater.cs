/*
 * Encrypts a string with DES in its default CBC mode under the fixed ASCII key and IV constants
 * and returns Base64 text; Decode reverses it. Both methods must use the same key and IV. Decode
 * returns null when its input is not valid Base64.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ZKTimeNetPermission
{
    public class EncryptCreater
    {
        /// <summary>
        /// Eight ASCII characters give the 8-byte key DES needs; IV_64 likewise gives the 8-byte
        /// IV.
        /// </summary>
        public const string KEY_64 = "CHANGEME"; //8
        public const string IV_64 = "CHANGEIV"; //8

        public static string Encode(string data)
        {
            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] IV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);
            // StreamWriter's default UTF-8 encoding matches StreamReader's default in Decode, so
            // non-ASCII text round-trips.
            StreamWriter sw = new StreamWriter(cs);
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock writes the padded last block; without it the ciphertext would be cut
            // short and Decode would fail.
            cs.FlushFinalBlock();
            sw.Flush();
            // GetBuffer returns the whole internal array, which can be longer than what was
            // written, so only ms.Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);

        }

        public static string Decode(string data)
        {
            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] IV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);
            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }
    }
}
