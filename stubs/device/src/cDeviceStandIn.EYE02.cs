// Stand-in for a SolriTor EYE-02 plugged in by USB: the answers of cDeviceStandIn.cs that belong to an EYE-02 alone.
using System;
using System.Threading;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		// the transmission counters (calls in seconds, data in bytes; the live ones, the totals and those before the last
		// reset, SOLRITOR.Devices.EYE02 cGroupInfo_v1) and their limits (cGroupComm), which the demo's config.ini lacks
		const string COUNTERS = "[INFO]\r\nCNTCALL=125\r\nCNTSMS=12\r\nCNTMMS=3\r\nCNTDATA=5242880\r\nTOTCALL=3600\r\n" +
			"TOTSMS=40\r\nTOTMMS=9\r\nTOTDATA=20971520\r\nPRECALL=0\r\nPRESMS=0\r\nPREMMS=0\r\nPREDATA=0\r\n" +
			"LASTCNTRESET=24/05/01 08:00:00\r\n[COMM]\r\nLIMITCALL=0\r\nLIMITSMS=0\r\nLIMITMMS=0\r\nLIMITDATA=0\r\n";

		// a camera gives its stream at its frame rate, ten frames a second, not as fast as it is asked
		const int FRAME_INTERVAL_MS = 100;
		DateTime lastFrame = DateTime.MinValue;
		// the GSM module locked for the PC (telecom/gsm_lock.cmd) until telecom/gsm_unlock.cmd
		bool gsmLocked;

		/// <summary>
		/// The next JPEG stream frame in the picture size last set (SOLRITOR.Devices.EYE02 ePictureSize: VGA, QVGA, CIF), given no sooner
		/// than a frame interval after the one before.
		/// </summary>
		byte[] streamFrame()
		{
			int wait = FRAME_INTERVAL_MS - (int)(DateTime.Now - lastFrame).TotalMilliseconds;
			if (wait > 0)
			{
				Thread.Sleep(wait);
			}
			lastFrame = DateTime.Now;
			return pictureSize == 0 ? jpeg(640, 480) : pictureSize == 2 ? jpeg(352, 288) : jpeg(320, 240);
		}
	}
}
