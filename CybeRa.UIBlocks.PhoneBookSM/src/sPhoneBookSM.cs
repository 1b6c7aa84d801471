/*
 * Declares the form status values, the three-way result of a device call, and a plain string
 * record of one SIM entry.
 */
using System;

namespace CybeRa.UIBlocks.PhoneBookSM
{
	public enum eFormSimStatus
	{
		ONLINE,
		ONLINE_NOACT,
		ONLINE_LOCK_ACT,
		ONLINE_LOCK_NOACT,
		OFFLINE
	};

	public enum eResult
	{
		TRUE,
		FALSE,
		CANCEL
	};

	public struct sPhoneBookSM
	{
		public String	luid;
		public String	formattedName; 
		public String   phoneNumber;
	}
}
