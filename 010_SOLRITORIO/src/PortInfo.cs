using System;



namespace SOLRITOR.IO
{
	#region stop bits enumeration
	/// <summary>
	/// Enumeration of stop bits
	/// </summary>
	public enum eStopBits
	{
		/// <summary>
		/// No bits
		/// </summary>
		sbNone = 0,
		/// <summary>
		/// One bit
		/// </summary>
		sbOne,
		/// <summary>
		/// Two bits
		/// </summary>
		sbTwo,
		/// <summary>
		/// On and half bits
		/// </summary>
		sbOneAndHalf
	}
	#endregion

	#region ePortType enumeration
	/// <summary>
	/// Enumeration of port types identified by cybera software
	/// </summary>
	[Flags]
	public enum ePortType
	{
		/// <summary>
		/// This port type has ability to read and write device regardless on device state. 
		/// </summary>
		SERIAL_PORT = 0x00,
		/// <summary>
		/// This port type can only be used in device configuration state. Usually it means that device is switched off and if device is connected to USB port magically appeared into COM port. 
		/// </summary>
		USBIO_PORT = 0x02,
		/// <summary>
		/// Solritor device accessed by mass storage class driver.
		/// </summary>
		LOGICDRIVE_PORT = 0x04,
		/// <summary>
		/// Any port type
		/// </summary>
		ANY_PORT = SERIAL_PORT | USBIO_PORT | LOGICDRIVE_PORT
	}
	#endregion

	#region cPortInfo  class - general port properties
	/// <summary>
	/// Port description shared by every port kind; PortType decides which port class may open it.
	/// </summary>
	public interface iPortInfo
	{
		/// <summary>
		/// SERIAL_PORT is 0, so a flag test with &amp; never detects it; compare with == instead.
		/// </summary>
		ePortType PortType { get;}
		/// <summary>
		/// Pot identifier. Usualy contains Port path name or some physical identification
		/// </summary>
		object      PortId { get;}
	}
	/// <summary>
	/// Carries a port description to event handlers; the reference is kept as given and may be
	/// null.
	/// </summary>
	public class cPortInfoEventArgs : EventArgs
	{
		public cPortInfoEventArgs(iPortInfo _portInfo)
		{
			portInfo = _portInfo;
		}
		private iPortInfo portInfo;
		virtual public iPortInfo PortInfo
		{
			get { return portInfo; }
		}	
	}
	#endregion

	#region iSerialPortInfo interface
	/// <summary>
	/// Port description for a device of this family, adding names, device paths and the protocol it
	/// speaks.
	/// </summary>
	public interface iSolriTorPortInfo : iPortInfo
	{
		string Name { get;}
		string FriendlyName { get;}
		string DevicePath { get;}
		string DevicePathParent { get;}
		bool Exist { get;}
		/// <summary>
		/// Protocol is a flag set that callers test with &amp;, so a value of 0 matches no
		/// protocol.
		/// </summary>
		eDeviceProtocol Protocol { get;}
	}
	#endregion
}
