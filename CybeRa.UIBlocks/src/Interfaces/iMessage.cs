using System;
using System.Collections.Generic;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Stored SMS with its folder, multipart data, status report and device identifiers.
    /// </summary>
    public interface iMessage : iMessageBase
    {
        DateTime MessageTime { get; set; }

        string MessageTimeAsString { get; }

        byte[] PDU { set; get; }

        iFolder Folder { set; get; }

        long FolderID { set; get; }

        int MessageType { set; get; }

        /// <summary>
        /// Multipart messages are tied together by InPartsID and numbered by Part out of
        /// TotalParts.
        /// </summary>
        bool InParts { set; get; }

        int InPartsID { set; get; }

        int Part { set; get; }

        int TotalParts { set; get; }

        int StatusReport { set; get; }

        bool StatusReportReceived { set; get; }

        /// <summary>
        /// Name of file where the message is to be stored.
        /// </summary>
        string Name { set; get; }


        /// <summary>
        /// Path and name of file, where the original PDU or backup of message is stored in PC.
        /// </summary>
        string OriginalPath { set; get; }

        /// <summary>
        /// ID of folder before copying, also
        /// </summary>
        long OriginalFolderID { set; get; }

        int DeviceID { set; get; }

        /// <summary>
        /// Device-side message IDs; a multipart message may hold several.
        /// </summary>
        List<uint> SmsID { set; get; }

        string SmsIDAsString { set; get; }

        bool New { set; get; }

        bool SendFailed { set; get; }

        bool IsBeingSent { set; get; }

        bool SmsIDValid { get; }

        iMessage Clone();

        /// <summary>
        /// Prepares the message to collect totalParts parts under inPartsID.
        /// </summary>
        void CreateDivided(int inPartsID, int totalParts);

        /// <summary>
        /// Stores the text of one part; returns false when the part is not accepted.
        /// </summary>
        bool SetPart(int part, string partText);

        bool Equals(iMessage message);

        void TimeStamp();

        void Fetch(cVPDU VPDU, eMessageListType type);

        void Fetch(iMessageBase msgBase);
    }
}
