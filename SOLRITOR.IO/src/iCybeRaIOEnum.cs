/*
 * Declares delegate signatures for disconnect notification and for communication and info events
 * with their own argument types.
 */
namespace SOLRITOR.IO
{
	#region using directives

	using System;
	using System.IO.Ports;

	#endregion
	#region dependency properties

	#region delegates
	public delegate void dDisconnected(object sender, EventArgs e);
	public delegate void dSerialPortCommunicationEventHandler(object sender, cSerialPortCommunicationEventArgs e);
	public delegate void dSerialPortInfoEventHandler(object sender, cSerialPortInfoEventArgs e);

	#endregion
	#endregion
}
