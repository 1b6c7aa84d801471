/*
 * Hashes text into a string: the text's ASCII bytes get a fixed byte sequence appended, the chosen
 * HashAlgorithm digests the result, and cConversion turns the digest bytes into the returned
 * string; the one-argument overload uses MD5.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace SOLRITOR.Utils.Cryptography
{
    public class cHashHelper
    {
        /**
          * Vypocita MD5 hodnotu z textu.
          */
        public static string CountHash(string _text)
        {
            HashAlgorithm _hashAlgo = new MD5CryptoServiceProvider();
            return CountHash(_text, _hashAlgo);
        }

        /**
         * Vypocita hash textu s pripojenou soli.
         */
        public static string CountHash(string _text, HashAlgorithm _hashAlgoritm)
        {
            // salt value to be supplied
            byte[] first = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // ASCII encoding replaces every character outside ASCII with '?' before hashing.
            byte[] second = System.Text.Encoding.ASCII.GetBytes(_text.ToCharArray());
            byte[] saltedText = new byte[first.Length + second.Length];

            System.Array.Copy(second, saltedText, second.Length);
            // The salt bytes go after the text bytes, so the digest input is the text followed by
            // the salt.
            System.Array.Copy(first, 0, saltedText, second.Length, first.Length);

            byte[] hash = _hashAlgoritm.ComputeHash(saltedText);

            return cConversion.ConvertByteArray2String(hash);
        }
    }
}
