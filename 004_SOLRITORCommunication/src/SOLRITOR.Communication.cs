namespace SOLRITOR.Communication
{
	public delegate void dMonitorWriteLineEventHandler(object sender, cMonitorWriteLineEventArgs e);
	public delegate void dMonitorDataReceivedEventHandler(object sender, cMonitorDataReceivedEventArgs e);

	/// <summary>
	/// Severity of a monitor entry, from INFO (lowest) to HIGH.
	/// </summary>
	public enum eSyviRexErrorLevel { INFO, LOW, HIGH };
	public enum eSyviRexCommunicationDirection { OUT, IN};
	/// <summary>
	/// Selects whether a monitor entry comes from AT command traffic or the OBEX session.
	/// </summary>
	public enum eSyviRexCommunicationMode { ATCMD, _OBEX};
	public enum eSyviRexMonitorGroup { COMMUNICATION, ERROR };
}
