/*
 * Sends one SMS message either by queuing it in a repository outbox or directly through the phone
 * via smsManagement, on a worker thread that Send starts. A message with several numbers is split
 * into one child sender per number. Each child reports back through sender_Done, which re-raises
 * Done with the count of children still pending. The channel comes from SendType checked against
 * SmsEditorInfo.DeviceInfo[device]. Ask prefers the repository and falls back to the phone, while
 * an explicit Repository or Phone choice fails when that channel is unavailable. Done and Started
 * are raised on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using CybeRa.Components.ProgressWindow;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsEditor
{
    public class cMessageSender : iMessageSender
    {
        #region Events

        /// <summary>
        /// Raised once per single-number send; a multi-number parent raises it once per child, with
        /// the third argument holding how many children are still pending (0 on the last).
        /// </summary>
        public event EventHandler<SenderDoneEventArgs> Done;
        /// <summary>
        /// Raised only on the phone path, before the number list is checked.
        /// </summary>
        public event EventHandler Started;

        #endregion

        #region Members

        #region MEMBER iSMSManagement smsManagement

        private iSMSManagement smsManagement;
        #endregion
		
		#region MEMBER iMessageBase message

		private iMessageBase message;
		#endregion
		
		#region MEMBER iMessage msg

		/// <summary>
		/// The stored message built by ThroughOutbox, or the original message cast back in
		/// sender_Done for cleanup.
		/// </summary>
		private iMessage msg;
		#endregion
		
		#region MEMBER FProgress prgForm

		private FProgress prgForm;
		#endregion
		
		#region MEMBER iSmsRepository msgRep

		private iSmsRepository msgRep;
		#endregion
		
		#region MEMBER Form fEdit

		private Form fEdit;
		#endregion
		
		#region MEMBER Thread thread

		private Thread thread;
		#endregion
		
		#region MEMBER iDevice device

		private iDevice device;
		#endregion
		
		#region MEMBER SendType sendType

		/// <summary>
		/// Ask tries the repository first and the phone second.
		/// </summary>
		private SendType sendType = SendType.Ask;
		#endregion
		
		#region MEMBER List<iMessageSender> senders

		/// <summary>
		/// Children not yet done; created only when there is more than one number, and also used as
		/// the lock in sender_Done.
		/// </summary>
		private List<iMessageSender> senders;
		#endregion

		#region MEMBER SendType usedSendType
        /// <summary>
        /// In a parent sender, set to Repository as soon as any child reports Queued.
        /// </summary>
        private SendType usedSendType;
        #endregion
		
		#region MEMBER ComLibraryException clException

		private ComLibraryException clException;
		#endregion

		#endregion
		
		#region Constructors
		public cMessageSender(iSMSManagement smsManagement, iMessageBase message, FProgress progressForm, iSmsRepository msgRep, iDevice device)
		{
			this.smsManagement = smsManagement;
			this.message = message;
			this.prgForm = progressForm;
			this.msgRep = msgRep;
			this.device = device;
		}
		#endregion
		
		#region Methods

		#region ThroughOutbox()

		private void ThroughOutbox()
		{
			// An existing iMessage is reused; a plain message base is turned into a stored message
			// by the repository.
			if (message is iMessage)
			{
				msg = (iMessage)message;
			}
			else
			{
				msg = msgRep.CreateMessage(message);
			}

			msg.TimeStamp();

			// A message already in the outbox with a real ID is moved; otherwise ID -1 makes
			// SaveMessage store it as a new outbox record tagged with the device's ID.
			if (msg.Folder != null && msg.Folder.Type == eFolderType.Outbox && msg.ID != -1)
			{
				msgRep.MoveMessage(msg, msgRep.FolderOutbox);
			}
			else
			{
				msg.ID = -1;
				msg.Folder = msgRep.FolderOutbox;
                msg.DeviceID = SmsEditorInfo.DeviceInfo[device].DeviceID;
                msgRep.SaveMessage(msg);
				msgRep.CheckOutbox();
			}
			if (Done != null)
			{
				// Queued is reported with the first number, or an empty string when there are
				// none.
				Done(this, new SenderDoneEventArgs(msg.NumberList.Count > 0 ? msg.NumberList[0] : string.Empty, SendResult.Queued, 0));
			}
		}
		#endregion
		
		#region ThroughPhone()

		private void ThroughPhone()
		{
			if (Started != null)
			{
				Started(this, new EventArgs());
			}
			#region Check-Entries

			// Started has already fired, so listeners still get a Done, with NumberMalformed.
			if (message.NumberList == null || message.NumberList.Count == 0)
			{
				RaiseDoneEvent(string.Empty, SendResult.NumberMalformed);
				return;
			}

			#endregion

            // The per-device reference id is advanced before sending; the UInt16 cast wraps, so a
            // stored "65535" sends 65535 and stores "0". Parse runs outside the try, so its
            // exceptions do not become a Done event.
            string s = SmsRepository.SmsConfiguration.Instance.ReadValue("ReferenceId", device.Id);
            UInt16 refId = UInt16.Parse(s);
            SmsRepository.SmsConfiguration.Instance.WriteValue("ReferenceId", device.Id, ((UInt16)(refId + 1)).ToString()); 

            try
            {
                bool haveSent = false;
                // Only the first number is sent; messages with several numbers never reach here
                // because SendThreadStarter splits them.
                haveSent = smsManagement.SendSMS(message.NumberList[0], message.MessageText, refId);

				if (haveSent)
				{
					RaiseDoneEvent(message.NumberList[0],SendResult.Success);
				}
				else
				{
					RaiseDoneEvent(message.NumberList[0], SendResult.Failed);
				}
			}
			catch (ComLibraryException ex)
			{
				// The exception is kept in CLException before Done is raised with ComLibraryError.
				clException = ex;
				RaiseDoneEvent(message.NumberList[0], SendResult.ComLibraryError);
			}
           
			catch (ArgumentException)
            {
				// An ArgumentException from SendSMS is reported as an ordinary failure.
				RaiseDoneEvent(message.NumberList[0], SendResult.Failed);
			}
		}
		#endregion

		#region Failed()
		/// <summary>
		/// Used if no valid device was found
		/// </summary>
		private void Failed()
		{
			// Reports the first number, or an empty one when the message has none.
			if (Done != null)
			{
				Done(this, new SenderDoneEventArgs(message.NumberList.Count > 0 ? message.NumberList[0] : string.Empty, SendResult.Failed, 0));
			}
		}
		#endregion

		#region SendThreadStarter()
		/// <summary>
		/// Starter-Methode for 'Send()'. LAuncher for the actual sending process
		/// </summary>
		private void SendThreadStarter()
		{
			// Each child gets a copy holding a single number, ID -1 so that it is saved as its own
			// outbox record, no progress form, the shared services and the parent's SendType.
			if (message.NumberList.Count > 1)
			{
				senders = new List<iMessageSender>(message.NumberList.Count);
				foreach (string number in message.NumberList)
				{
					iMessageBase msg = new cMessageBase(message);
					msg.NumberString = number;
					msg.ID = -1;
					iMessageSender sender = new cMessageSender(smsManagement, msg, null, msgRep, device);
					sender.SendType = sendType;
					sender.Done += new EventHandler<SenderDoneEventArgs>(sender_Done);
					senders.Add(sender);
				}
				// Iterates a copy because finishing children remove themselves from senders from
				// their own threads.
				foreach (iMessageSender child in senders.ToArray())
				{
					child.Send();
				}
			}
			else
			{
                // An explicit Repository or Phone choice requires that channel; anything else
                // falls back from repository to phone.
                if (sendType == SendType.Repository)
                {
                    if (SmsEditorInfo.DeviceInfo[device].RepositoryAvailable)
                    {
                        usedSendType = SendType.Repository;
                    }
                    else
                    {
                        Failed();
                        return;
                    }
                }
                else if (sendType == SendType.Phone)
                {
                    if (SmsEditorInfo.DeviceInfo[device].DeviceOnline)
                    {
                        usedSendType = SendType.Phone;
                    }
                    else
                    {
                        Failed();
                        return;
                    }
                }
                else
                {
                    if (SmsEditorInfo.DeviceInfo[device].RepositoryAvailable)
                    {
                        usedSendType = SendType.Repository;
                    }
                    else if (SmsEditorInfo.DeviceInfo[device].DeviceOnline)
                    {
                        usedSendType = SendType.Phone;
                    }
                    else
                    {
                        Failed();
                        return;
                    }
                }

                // Exactly one channel runs per single-number send.
                if (usedSendType == SendType.Repository)
                {
                    ThroughOutbox();
                }
                else
                {
                    ThroughPhone();
                }
			}
		}
		#endregion
		
		#region RaiseDoneEvent()

		private void RaiseDoneEvent(string number, SendResult sendResult)
		{
			if (Done != null)
			{
				Done(this, new SenderDoneEventArgs(number, sendResult, 0));
			}
		} 
		#endregion
		#endregion
		
		#region Eventhandler

		#region Send()
		/// <summary>
		/// Sends the message given to the Contructor
		/// </summary>
        public void Send()
		{
			// Each call starts a new thread and replaces the stored reference.
			thread = new Thread(new ThreadStart(SendThreadStarter));
			thread.Start();
		} 
		#endregion

		#region sender_Done()

		private void sender_Done(object sender, SenderDoneEventArgs e)
		{
			iMessageSender tmpSender = (iMessageSender)sender;
			// Children finish on separate threads, so removal, the count check and relaying Done
			// are serialized here.
			lock (senders)
			{
				senders.Remove(tmpSender);
				if (e.Result == SendResult.Queued)
				{
					usedSendType = SendType.Repository;
				}
				if (senders.Count == 0)
				{
					if (message is iMessage)
					{
						/// The message is an iMessage
						if (usedSendType == SendType.Repository)
						{
							/// The message is sent throug the Outbox
							msg = (iMessage)message;
							// Once all children are done, the original outbox record is deleted
							// because each child saved its own copy; for example, an original with
							// ID 5 and two numbers leaves two new records and removes record 5.
							if (msg.Folder != null && msg.Folder.Type == eFolderType.Outbox && msg.ID != -1)
							{
								msgRep.DeleteMessage(msg, true);
							}
						}
					}
				}
				if (Done != null)
				{
					// Relays the child's number and result; senders.Count reaching 0 marks the
					// last report.
					Done(this, new SenderDoneEventArgs(e.Number, e.Result, senders.Count));
				}
			}
		} 
		#endregion
		#endregion

		#region Properties

		#region Public

		#region MyThread
		/// <summary>
		/// Gets the Thread this Message Sender is living in
		/// </summary>
		public Thread MyThread
		{
			// Null until Send is first called.
			get{return thread;}
		}
		#endregion
		
		#region SendType

		/// <summary>
		/// Gets or sets the system used to send the message
		/// </summary>
		public SendType SendType
		{
			get{return sendType;}
			set{ sendType = value;}
		}

		#endregion
		
		#region Message

		/// <summary>
		/// Gets or sets the message to send
		/// </summary>
		public iMessageBase Message
		{
			get{return message;}
			set{ message = value;}
		}
		#endregion
		
		#region ProgressForm

		/// <summary>
		/// Gets or sets the progress form used to indicate the state of the sending process
		/// </summary>
		public FProgress ProgressForm
		{
			get{return prgForm;}
			set{ prgForm = value;}
		}

		/// <summary>
		/// Stored only; nothing in this class reads it.
		/// </summary>
		public Form ParentForm
		{
			get { return fEdit; }
			set { fEdit = value; }
		}
		#endregion
		
		#region CLException

		public ComLibraryException CLException
		{
			// Set only when SendSMS throws a ComLibraryException, and not cleared by later sends.
			get {return clException;}
		}
		#endregion

		#endregion
		#endregion
		
	}
}
