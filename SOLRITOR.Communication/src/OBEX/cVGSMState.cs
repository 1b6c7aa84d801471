/*
 * Parses a VGSMSTATE block from a text stream into settable fields, after the base constructor has
 * run. Each line is read, kept verbatim in streamLines, split by cVPropertyParser and matched by
 * name. Reading stops at END:VGSMSTATE or at the end of the stream. Most values that fail to
 * convert fall back to a default, but a bad SFLAGS value throws out of the constructor. The
 * parameterless constructor leaves every field at its default so callers can fill the object
 * through the setters.
 */
using System;
using System.IO;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Communication.OBEX
{
	public class cVGSMState : cVBase
	{
		/// <summary>
		/// Bit flags for which GSM values the device reports. The last three names are aliases: one
		/// for zero and two equal to the signal and network-name bits.
		/// </summary>
		public enum eGSMStateFlags
		{
			GSF_GSMSIGNAL_SUPPORTED = 0x01,
			GSF_GSMCONN_SUPPORTED = 0x02,
			GSF_GPRSCONN_SUPPORTED = 0x04,
			GSF_NETNAME_SUPPORTED = 0x08,
			GSF_SIMSTATE_SUPPORTED = 0x10,
			GSF_IMEI_SUPPORTED = 0x20,
			GSF_GSMVER_SUPPORTED = 0x40,
			// names CybeRa.UIBlocks.DeviceState uses
			STM32_NONE = 0, BP_GSMSTATE_VALIDITY_GSMSIGNAL = GSF_GSMSIGNAL_SUPPORTED, BP_GSMSTATE_VALIDITY_NETWORKNAME = GSF_NETNAME_SUPPORTED
		}

		public cVGSMState(StreamReader _reader)
			: base(_reader, false)
		{
			string line;

			while ((line = _reader.ReadLine()) != null)
			{
				// The line is recorded before it is parsed, so the END line, and a line whose
				// parse then throws, both appear in streamLines.
				streamLines += line + "\n";

				cVPropertyParser propParser = new cVPropertyParser(line);

				// Returning here leaves any later lines unread in the reader for the caller.
				if(propParser.Name == cVPropertyParser._END_ && propParser.Value == NAME)
					return;

				switch(propParser.Name)
				{
					case "SIGNAL":
						try { signal = Convert.ToInt32(propParser.Value); }
						catch { signal = 0; }
						break;

					case "GPRS_CONNECTED":
						// Any integer is cast to the enum without a range check. Only a failed
						// conversion gives UNKNOWN.
						try { internetConnected = (eInternetConnection)Convert.ToInt32(propParser.Value); }
						catch { internetConnected = eInternetConnection.UNKNOWN; }
						break;

					case "DATA_CON_AVAILABLE":
						try { internetAvailable = (eInternetConnection)Convert.ToInt32(propParser.Value); }
						catch { internetAvailable = eInternetConnection.UNKNOWN; }
						break;

					case "GSM_CONNECTED":
						// Any positive number means connected; 0, negatives and unparsable text
						// mean not connected.
						try { gsmConnected = (Convert.ToInt32(propParser.Value) > 0); }
						catch { gsmConnected = false; }
						break;

					case "SIM_STATE":
						try { simState = (eSIMState)Convert.ToInt32(propParser.Value); }
						catch { simState = eSIMState.SIM_UNKNOWN; }
						break;

					case "NETWORK_NAME":
						try { network_name = propParser.Value; }
						catch { network_name = ""; }
						break;

					case "GSM_IMEI":
						try { imei = propParser.Value; }
						catch { imei = ""; }
						break;

					case "GSM_VERSION":
						try { gsmVersion = propParser.Value; }
						catch { gsmVersion = ""; }
						break;

					case "GSM_IMSI_CFG":
						// bool.Parse accepts only "true" or "false" in any case, so a value such
						// as "1" throws and falls back to false.
						try { knownNetworkProvider = bool.Parse(propParser.Value); }
						catch { knownNetworkProvider = false; }
						break;

					case "SFLAGS":
						// Unlike the other cases this has no catch, so a non-numeric SFLAGS value
						// propagates out of the constructor.
						gsmStateFlags = (eGSMStateFlags)Convert.ToInt32(propParser.Value);
						break;
					case "IMSI":
						imsi = propParser.Value;
						break;
				}
			}
		}

		public cVGSMState()
		{ }

		protected override string NAME { get { return "VGSMSTATE"; } }
		public eGSMStateFlags GSMStateFlags { get { return gsmStateFlags; } set { gsmStateFlags = value; } }
		public int Signal { get { return signal; } set { signal = value; } }
		public eInternetConnection InternetConnected {get { return internetConnected;} set { internetConnected = value;} }
		public eInternetConnection InternetAvailable{ get { return internetAvailable; } set { internetAvailable = value; } }
		public bool GSMConnected { get { return gsmConnected; } set { gsmConnected = value; } }
		public eSIMState SIMState { get { return simState; } set { simState = value; } }
		public string NetworkName { get { return network_name; } set { network_name = value; } }
		public bool KnownNetworkProvider { get { return knownNetworkProvider; } set { knownNetworkProvider = value; } }
		public string IMEI { get { return imei; } set { imei = value; } }
		public string GSMVersion { get { return gsmVersion; } set { gsmVersion = value; } }
		public string IMSI { get { return imsi; } set { imsi = value; } }


		public override string ToString()
		{
			return string.Format("imei {0}", imei);
		}

		/// <summary>
		/// Each line read, including the END line, is followed by "\n".
		/// </summary>
		public string GetStreamLines()
		{
			return streamLines;
		}

		private bool knownNetworkProvider;
		private int signal;
		private bool gsmConnected;
		private eSIMState simState;
		private string network_name;
		private string imei;
		private string imsi;
		private string gsmVersion;

		private eInternetConnection internetConnected = eInternetConnection.UNKNOWN;
		private eInternetConnection internetAvailable = eInternetConnection.UNKNOWN;

		/// <summary>
		/// All bits are set by default, so every support flag reads as present until an SFLAGS line
		/// replaces the value.
		/// </summary>
		private eGSMStateFlags gsmStateFlags = (eGSMStateFlags)0xFFFF;
		private string streamLines = "";
	}
}
