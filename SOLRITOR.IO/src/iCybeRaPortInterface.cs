/*
 * Specifies a disposable port contract: lifecycle calls, buffer discards, offset-and-count reads
 * and writes, settable buffer sizes and timeouts, events for received data, traffic, errors, info
 * and disconnection, and open-failure details.
 */
namespace SOLRITOR.IO
{
	#region using directives

	using System;
	using System.IO.Ports;

	#endregion

	public interface iCybeRaPortInterface : IDisposable
    {
		void Open();
		void Close();
		void Reset();

		void DiscardInBuffer();
		void DiscardOutBuffer();

		void Write(byte[] _buffer, int _offset, int _count);
		int Read (byte[] _buffer, int _offset, int _count);

		/// <summary>
		/// Takes the generic iPortInfo, so a description of any ePortType can be passed.
		/// </summary>
		void Initialize(iPortInfo _portInfo);

		event SerialDataReceivedEventHandler DataReceived;

		event dSerialPortCommunicationEventHandler DataRead;
		event dSerialPortCommunicationEventHandler DataWrite;

		event dSerialPortInfoEventHandler Error;
		event dSerialPortInfoEventHandler Info;

		event dDisconnected Disconnected;

		iPortInfo PortInfo { get; }

		int ReadBufferSize { get; set; }
		int WriteBufferSize { get; set; }

		int ReadTimeout { get; set; }
		int WriteTimeout { get; set; }

		int BytesToRead { get; }

		bool IsOpen { get; }

		string OpenFailureDetails { get; }

		bool OpenFailureNeedsCloseApplication { get; }

	}
}
