using System;
using SOLRITOR.Communication.OBEX;

using cVCallList = SOLRITOR.Communication.OBEX.cCallList;

namespace SOLRITOR.Communication.Interfaces 
{
	/// <summary>
	/// Members are ordinal, so NOACTION is 0 and the default; adding members in the middle
	/// renumbers later ones.
	/// </summary>
	public enum eCallOperation
	{
		NOACTION,
		STOP_ALL,
		MUTE,
		RELEASE_ACTIVE,
		CHANGE_HOLDSWAP,
		ACCEPT_RINGING,
		RELEASE_HELD,
		JOIN_CONFERENCE,
		EXPLICIT_TRANSFER,
		UNMUTE,
		/// <summary>
		/// The _X operations apply to one call, so they go with the overload that takes a call id.
		/// </summary>
		RELEASE_X,
		PRIVATE_X,
		STOP_RINGING
	}

	public interface iCallManagement
	{
		/// <summary>
		/// Causes the device to initiate a voice call.
		/// </summary>
		/// <param name="_phoneNumber"></param>
		/// <returns></returns>
		bool DialPhoneNumber(string _phoneNumber);

		/// <summary>
		/// Causes the device to hang up call if any.
		/// </summary>
		/// <returns></returns>
		bool HangUpCalls();

		/// <summary>
		/// Gets the active calls on the device.
		/// </summary>
		/// <returns>Device's VXML_CallList.</returns>
		cVCallList GetActiveCalls();

		event dActiveCallListChanged OnActiveCallListChanged;

		bool ShowCallManager { get; }

	}

	/// <summary>
	/// Adds per-call control on top of the basic calls; a call is named by a byte id.
	/// </summary>
	public interface iCallManagementAdvanced : iCallManagement
	{
		 
		bool ChangeCall(eCallOperation _callOperation);

		bool ReleaseCall( byte _callId );

		bool PrivateCall( byte _callId );
	
	}


	public interface iCallManagementAdvanced1 : iCallManagementAdvanced
	{
		cVDeviceState GetDeviceState();
		event dDeviceStateChanged OnDeviceStateChanged;
	};

	/// <summary>
	/// Adds a line choice for dialling and an id-targeted ChangeCall to the advanced call control.
	/// </summary>
	public interface iCallManagementMultiLine : iCallManagementAdvanced1
	{ 
		bool DialPhoneNumber(string _phoneNumber, eCallLine _line );

		bool ChangeCall(eCallOperation _callOperation, byte _callId);

		cVCallLineInfo GetCallLineInfo();

		event EventHandler CallLineInfoChanged;
	}
}
