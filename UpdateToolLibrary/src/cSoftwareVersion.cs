/*
 * Splits the version text on dots once, turning each part into an integer, and CompareTo then
 * walks both part arrays in step, treating a part one array lacks as zero.
 */
using System;

namespace UpdateTool.Library
{
    /// <summary>
    /// Dotted software version ("1.6.10"); compared part by part as numbers, a missing or
    /// non-numeric part counts as 0.
    /// </summary>
    [Serializable]
    public class cSoftwareVersion : IComparable<cSoftwareVersion>
    {
        int[] parts;

        public cSoftwareVersion(string _version)
        {
            string[] s = (_version ?? "").Split('.');
            parts = new int[s.Length];
            for (int i = 0; i < s.Length; i++)
                int.TryParse(s[i].Trim(), out parts[i]);
        }

        public int CompareTo(cSoftwareVersion _other)
        {
            // Runs to the longer array's length, so "1.6" and "1.6.0" compare equal, and "1.10" is
            // after "1.9" because 10 > 9.
            for (int i = 0; i < Math.Max(parts.Length, _other.parts.Length); i++)
            {
                int a = i < parts.Length ? parts[i] : 0;
                int b = i < _other.parts.Length ? _other.parts[i] : 0;
                if (a != b)
                    return a.CompareTo(b);
            }
            return 0;
        }
    }
}
