/*
 * Converts between byte arrays and strings that hold two hexadecimal digits per byte, in both
 * directions.
 */
using System;

namespace UpdateTool.Library
{
    public class cConversion
    {
        public static byte[] ConvertString2ByteArray(string _data)
        {
            if ((_data.Length % 2) != 0)
            {
                throw new ArgumentException("the length of the _data parameter has to be 2divisible");
            }

            byte[] key = new byte[_data.Length / 2];

            for (int i = 0; i < _data.Length / 2; i++)
            {
                try
                {
                    // Each pair of characters is parsed as one base-16 byte; a pair that fails to
                    // parse, such as "G1", is rethrown as ArgumentException.
                    key[i] = Convert.ToByte(_data.Substring(i * 2, 2), 16);
                }
                catch
                {
                    throw new ArgumentException("key parameter has to contain only hexadecimal characters (0..9,A..F)");
                }
            }

            return key;
        }

        public static string ConvertByteArray2String(byte[] _array)
        {
            string resultString = "";
            // An empty array gives an empty string.
            foreach (int i in _array)
            {
                // The "0" prefix followed by keeping the last two characters pads single digits:
                // 10 becomes "0a" and then "0A", and 255 becomes "0ff" and then "FF".
                string hexadezimal = "0" + Convert.ToString(i, 16);

                resultString += hexadezimal.Substring(hexadezimal.Length - 2).ToUpper();
            }

            return resultString;
        }
    }
}
