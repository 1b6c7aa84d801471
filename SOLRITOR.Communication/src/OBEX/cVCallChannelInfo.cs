/*
 * Holds whether call channels are supported and which channels exist and are enabled, either set
 * directly or read from VCALLCHANNELINFO property lines. The stream constructor reads lines until
 * the matching END line, parsing both masks and the flag as decimal unsigned numbers.
 */
using System;
using System.IO;

namespace SOLRITOR.Communication.OBEX {

	public class cVCallChannelInfo : cVBase {

		private bool supported;
		private eCallChannelMask channelMask;
		private eCallChannelMask enabledChannelMask;

		public cVCallChannelInfo(StreamReader _reader, bool _beginConsumed) : base(_reader, _beginConsumed) {
			String line;
			while ((line = _reader.ReadLine()) != null) {
				cVPropertyParser prop = new cVPropertyParser(line);

				// Only an END whose value matches NAME stops the loop; otherwise reading ends
				// silently at the end of the stream.
				if (prop.Name == "END" && prop.Value == NAME) {
					// END:VCALLCHANNELINFO
					break;
				}

				// Property names not listed here are ignored.
				switch (prop.Name) {
					// Text that is not a decimal number from 0 to 65535 falls back to an empty
					// mask; e.g. "5" gives GSM|VOIP.
					case "EXISTCHMASK":
						try {
							channelMask = (eCallChannelMask)Convert.ToUInt16(prop.Value);
						}
						catch {
							channelMask = 0;
						}
						break;

					case "ENABLEDCHMASK":
						try {
							enabledChannelMask = (eCallChannelMask)Convert.ToUInt16(prop.Value);
						}
						catch {
							enabledChannelMask = 0;
						}
						break;

					// Any nonzero number counts as supported; unparsable text means false.
					case "SUPPORTED":
						try {
							supported = Convert.ToUInt16(prop.Value) > 0;
						}
						catch {
							supported = false;
						}
						break;
				}
			}
		}

		public cVCallChannelInfo(bool aSupported, eCallChannelMask aChannelMask, eCallChannelMask anEnabledChannelMask) {
			supported = aSupported;
			channelMask = aChannelMask;
			enabledChannelMask = anEnabledChannelMask;
		}

		#region VBase
		protected override string NAME {
			get { return "VCALLCHANNELINFO"; }
		}
		#endregion

		#region Accessors

		public bool Supported {
			get { return supported; }
		}

		public eCallChannelMask ExistingChannels {
			get { return channelMask; }
		}

		public eCallChannelMask EnabledChannels {
			get { return enabledChannelMask; }
		}

		#endregion

		#region Overrides

		public override string ToString() {
			return String.Format("Existing channels: {0}," +
								 "Enabled channels: {1}",
									ExistingChannels,
									EnabledChannels);
		}

		#endregion
	}
}
