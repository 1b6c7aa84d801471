// Stand-in for a SolriTor EYE-02 plugged in by USB: the answers of cDeviceStandIn.cs that belong to an EYE-02 alone.
using System;
using System.Threading;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		// a camera gives its stream at its frame rate, ten frames a second, not as fast as it is asked
		const int FRAME_INTERVAL_MS = 100;
		DateTime lastFrame = DateTime.MinValue;

		/// <summary>
		/// The next JPEG stream frame in the picture size last set (013 ePictureSize: VGA, QVGA, CIF), given no sooner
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
