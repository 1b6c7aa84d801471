/*
 * Presents the ZONE entry of a motion-detector group as a byte array. It converts between the
 * stored comma-separated decimal text and bytes on every get and set.
 */
using System;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils.Ini;

namespace SOLRITOR.Devices.EYE02.Configuration
{
	/// <summary>
	/// Detektor pohybu
	/// </summary>
	public class cGroupMove_v2 : cGroupDetector_v2
	{
		#region lokalni konstanty
		private const String _PRM_U_ZONE = "ZONE";
		#endregion

		public cGroupMove_v2(cIniGroup _iniGroup):base(_iniGroup)
		{
		}

        private byte[] convertZone_ini2byteArray(String _input)
        {
            System.Collections.ArrayList output = new System.Collections.ArrayList();

            foreach (String value in _input.Split(','))
            {
                // Each piece is trimmed and must be 0 to 255. An empty value yields one empty
                // piece, and Convert.ToByte throws on it.
                output.Add(System.Convert.ToByte(value.Trim()));
            }

            return (byte[])output.ToArray(typeof(byte));
        }

        private String convertZone_byteArray2ini(byte[] _input)
		{
			String output = "";

            for (int i = 0; i < _input.Length; i++)
            {
				// Joins with ", ", so {1, 2, 3} becomes "1, 2, 3", and an empty array gives "".
				output += ((output.Length > 0)?", " :"") + _input[i].ToString();
			}
			return output;
		}

		public byte[] PRM_ZONE
		{
			get { return convertZone_ini2byteArray(groupData[_PRM_U_ZONE].Value);}
			set { groupData[_PRM_U_ZONE].Value = convertZone_byteArray2ini(value);}
		}		
	}
}
