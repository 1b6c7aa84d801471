/*
 * Exposes parsed call channel info, plus an event raised when it changes.
 */
using System;
using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.Communication.Interfaces {
	public interface iCallChannelManagement {
		cVCallChannelInfo GetCallChannelInfo();
		event EventHandler CallChannelInfoChanged;
	}
}
