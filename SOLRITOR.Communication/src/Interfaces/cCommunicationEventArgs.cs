/*
 * Event-argument classes that each carry a single value, set once in the constructor and exposed
 * through a read-only property, so handlers can read but not change what an event reports. The
 * call error code, SMS list type, SIM state, phone number and progress value are passed through
 * unchanged; none of the constructors checks or converts its argument.
 */
using System;

using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.OBEX;

namespace SOLRITOR.Communication.Interfaces
{
	public class cCallErrorEventArgs : EventArgs
	{
		private eCallErrorCode callErrorCode;

		public eCallErrorCode CallErrorCode { get { return callErrorCode; } }

		public cCallErrorEventArgs(eCallErrorCode _callErrorCode)
		{
			callErrorCode = _callErrorCode;
		}
	}

	public class cSMSEventArgs : EventArgs
	{
		private eMessageListType messageListType;

		public eMessageListType MessageListType { get { return messageListType; } }

		public cSMSEventArgs(eMessageListType _messageListType)
		{
			messageListType = _messageListType;
		}
	}

	public class cSIMCardEventArgs : EventArgs
	{
		private eSIMState simState;

		public cSIMCardEventArgs(eSIMState _simState)
		{
			simState = _simState;
		}

		public eSIMState SIMState { get { return simState; } }
	}

	public class cPhoneCallEventArgs : EventArgs
	{
		private string phoneNumber;

		public string PhoneNumber { get { return phoneNumber; } }

		public cPhoneCallEventArgs(string _phoneNumber)
		{
			phoneNumber = _phoneNumber;
		}	
	}

	public class cCommunicationProgressEventArgs : EventArgs
	{
		private int value;

		public int Value { get { return value; } }

		public cCommunicationProgressEventArgs(int _value)
		{
			value = _value;
		}
	}
}
