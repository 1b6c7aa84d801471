using System;

namespace SOLRITOR.Utils
{
    /// <summary>
    /// Conversions between hex strings and bytes, time texts and numbers, and value limiting.
    /// </summary>
    public static class cConversion
    {
        /// <summary>
        /// Two hex characters per byte, e.g. "0AFF" gives {0x0A, 0xFF}; odd length or a non-hex
        /// pair throws ArgumentException.
        /// </summary>
        public static byte[] ConvertString2ByteArray(string _data)
        {
            if ((_data.Length % 2) != 0)
                throw new ArgumentException("the length of the _data parameter has to be 2divisible");

            byte[] result = new byte[_data.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                try
                {
                    result[i] = Convert.ToByte(_data.Substring(i * 2, 2), 16);
                }
                catch
                {
                    throw new ArgumentException("_data parameter has to contain only hexadecimal characters (0..9,A..F)");
                }
            }
            return result;
        }

        /// <summary>
        /// Each byte becomes two upper-case hex digits, e.g. {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string ConvertByteArray2String(byte[] _array)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(_array.Length * 2);
            foreach (byte b in _array)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Returns the value limited to the range [_lowest, _highest].
        /// </summary>
        public static int ReturnValueLimited(int _value, int _lowest, int _highest)
        {
            if (_value < _lowest) return _lowest;
            if (_value > _highest) return _highest;
            return _value;
        }

        /// <summary>
        /// Minutes as "HH:MM", e.g. 75 gives "01:15".
        /// </summary>
        public static string ConvertMinutes2HHMM(int _minutes)
        {
            return String.Format("{0:00}:{1:00}", _minutes / 60, _minutes % 60);
        }

        /// <summary>
        /// "HH:MM" as minutes, e.g. "01:15" gives 75; an empty text gives 0.
        /// </summary>
        public static int ConvertHHMM2Minutes(string _hhmm)
        {
            return convertPair(_hhmm, 60);
        }

        /// <summary>
        /// Seconds as "MM:SS", e.g. 75 gives "01:15".
        /// </summary>
        public static string ConvertSeconds2MMSS(int _seconds)
        {
            return String.Format("{0:00}:{1:00}", _seconds / 60, _seconds % 60);
        }

        /// <summary>
        /// "MM:SS" as seconds, e.g. "01:15" gives 75; an empty text gives 0.
        /// </summary>
        public static int ConvertMMSS2Seconds(string _mmss)
        {
            return convertPair(_mmss, 60);
        }

        private static int convertPair(string _text, int _factor)
        {
            _text = _text.Trim();
            if (_text.Length == 0)
                return 0;
            string[] parts = _text.Split(':');
            if (parts.Length != 2)
                throw new FormatException("Time has to be in format XX:YY: " + _text);
            return Convert.ToInt32(parts[0]) * _factor + Convert.ToInt32(parts[1]);
        }
    }
}
