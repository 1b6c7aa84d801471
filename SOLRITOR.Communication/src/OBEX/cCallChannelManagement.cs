/*
 * Defines call channels: eCallChannel names one channel, while eCallChannelMask gives each channel
 * its own bit so several combine.
 */
using System;
using SOLRITOR.Communication.Interfaces;


namespace SOLRITOR.Communication.OBEX {
	public enum eCallChannel {
		UNDEFINED = -1,
		DEFAULT = 0x00,
		GSM = 0x01,
		FIXED_LINE = 0x02,
		VOIP = 0x03
	}

	[Flags]
	public enum eCallChannelMask {
		GSM = 0x01,
		FIXED_LINE = 0x02,
		VOIP = 0x04
	}
}
