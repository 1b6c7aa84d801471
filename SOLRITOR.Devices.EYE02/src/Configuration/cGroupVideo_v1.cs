using System;

using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.EYE02.Configuration
{
	/// <summary>
	/// Configuration parameters for Video group
	/// </summary>
	public class cGroupVideo_v1 : cGroupBase
	{
		//----------------------------------------------------------------------------------
		const String _PRM_REC = "REC";
		const String _PRM_SPEED = "SPEED";
		//----------------------------------------------------------------------------------		

		/// <summary>
		/// Creates object by information from ini file object
		/// </summary>
		/// <param name="_iniGroup"></param>
		public cGroupVideo_v1( cIniGroup _iniGroup )
			: base( _iniGroup )
		{
		}

		public eVideoSpeed PRM_FRAMES_PER_SECOND
		{
			get
			{
				// The SPEED entry is stored as the decimal integer value of eVideoSpeed; text that
				// is not a number makes Convert throw.
				return (eVideoSpeed) Convert.ToInt32(this.groupData[_PRM_SPEED].Value);
			}
			set
			{
				this.groupData[_PRM_SPEED].Value = Convert.ToInt32(value).ToString();
			}
		}

		/// <summary>
		/// Gets or sets the PRM_IMG_SIZE parameter value.
		/// </summary>
		/// <remarks>
		/// 	<para>Parameter type: eResolution parameter</para>
		/// 	<para>Access is readable and writeable</para>
		/// </remarks>
		public eResolution PRM_IMG_SIZE
		{
			get
			{
				// The image size is kept under the key REC, not under a size name, as the integer
				// value of eResolution.
				return (eResolution) Convert.ToInt32(this.groupData[_PRM_REC].Value);
			}
			set
			{
				this.groupData[_PRM_REC].Value = Convert.ToInt32(value).ToString();
			}
		}
	}
}
