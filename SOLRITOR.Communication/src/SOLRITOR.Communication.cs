/*
 * Declares the monitor event delegates and the enums for error level, direction, mode and monitor
 * group, several of which add alias names sharing one value.
 */
namespace SOLRITOR.Communication
{
	public delegate void dMonitorWriteLineEventHandler(object sender, cMonitorWriteLineEventArgs e);
	public delegate void dMonitorDataReceivedEventHandler(object sender, cMonitorDataReceivedEventArgs e);

	/// <summary>
	/// Aliases compare equal to their targets, so Warning == DEBUG == LOW, which is 1, and
	/// ToString() on such a value may return any of the names that share it.
	/// </summary>
	public enum eSyviRexErrorLevel { INFO, LOW, HIGH,
		// names SOLRITOR.Devices.EYE02 and CybeRa.UIBlocks.Log use
		Info = INFO, VERBOSE = INFO, DEBUG = LOW, Debug = LOW, Warning = LOW, ERROR = HIGH, Error = HIGH };
	public enum eSyviRexCommunicationDirection { OUT, IN};
	public enum eSyviRexCommunicationMode { ATCMD, _OBEX, OBEX = _OBEX};
	public enum eSyviRexMonitorGroup { COMMUNICATION, ERROR,
		// names SOLRITOR.Communication, CybeRa.UIBlocks.Log, CybeRa.UIBlocks.Terminal and UpdateTool.Forms use
		OBEX = COMMUNICATION, DATA = COMMUNICATION, Data = COMMUNICATION, ReadWrite = COMMUNICATION, Basic = COMMUNICATION,
		Packet = COMMUNICATION, Status = ERROR };
}
