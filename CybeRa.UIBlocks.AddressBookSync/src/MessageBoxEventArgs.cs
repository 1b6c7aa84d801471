/*
 * Carries what is needed to show a message box through an event: text, caption, buttons, icon, an
 * optional check box with its label and starting value, and a flag with stack text for trouble
 * details. Each of the four constructors assigns every field. Whatever a constructor's parameters
 * don't cover gets the same defaults: no check box, check box value true, empty texts and no
 * trouble extension.
 */
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.AddressBookSync
{
	/// <summary>
	/// Wrapper for MessageBox parameters
	/// </summary>
	public class MessageBoxEventArgs:EventArgs 
	{
		public string MessageText;
		public string Caption;
        /// <summary>
        /// Button set and icon use the standard Windows Forms enums, so they can be passed straight
        /// to MessageBox.Show.
        /// </summary>
        public MessageBoxButtons Button;
        public MessageBoxIcon Icon;
		/// <summary>
		/// ShowCheckBox decides whether a check box appears, CheckBoxValue is its state and
		/// CheckBoxText its label.
		/// </summary>
		public bool ShowCheckBox;
		public bool CheckBoxValue;
		public string CheckBoxText;
		/// <summary>
		/// TroubleExtension and StackList go together; only the six-parameter constructor sets
		/// them, the others leave false and an empty string.
		/// </summary>
		public bool TroubleExtension;
        public string StackList;

        //***************************************************************************
		//* Module:	MessageBoxEventArgs																		  *
		//* Class:	MessageBoxEventArgs																  *
		//* Desc:	Constructor																		  *
		//* Parms:	none																		      *
		//*																							  *
		//* Return: nothing																		  *
		//***************************************************************************
		public MessageBoxEventArgs()
		{
			// A parameterless instance is a ready informational box: OK button, Information icon
			// and placeholder text.
			this.MessageText="Information 1";
			this.Caption="Information";
            this.Button = MessageBoxButtons.OK;
            this.Icon = MessageBoxIcon.Information;
			this.ShowCheckBox=false;
			// The check box value starts as true even though no check box is shown, so a handler
			// reading it without checking ShowCheckBox sees true.
			this.CheckBoxValue=true;
			// Text fields start empty rather than null.
			this.CheckBoxText=string.Empty;
			this.TroubleExtension=false;
			this.StackList=string.Empty;
		}

        //***************************************************************************
        //* Module:	MessageBoxEventArgs																		  *
        //* Class:	MessageBoxEventArgs																  *
        //* Desc:	Constructor	R4.0																  *
        //* Parms:	aMessageText - message                                            *
        //*           aCaption - caption                                                *
        //*           aButton - Messagebox buttons    					              *
        //*           aIcon - Messagebox icon   					                      *
        //*																	              *
        //* Return: nothing																		  *
        //***************************************************************************
        public MessageBoxEventArgs(string aMessageText, string aCaption, MessageBoxButtons aButton, MessageBoxIcon aIcon)
		{
			this.MessageText=aMessageText;
			this.Caption=aCaption;
            this.Button = aButton;
            this.Icon = aIcon;
			// The four-argument form is for plain messages; check box and trouble details keep
			// their defaults.
			this.ShowCheckBox=false;
			this.CheckBoxValue=true;
			this.CheckBoxText=string.Empty;
			this.TroubleExtension=false;
			this.StackList=string.Empty;
		}

        //***************************************************************************
        //* Module:	MessageBoxEventArgs																		  *
        //* Class:	MessageBoxEventArgs																  *
        //* Desc:	Constructor	R4.0																  *
        //* Parms:	aMessageText - message                                            *
        //*           aCaption - caption                                                *
        //*           aButton - Messagebox buttons    					              *
        //*           aIcon - Messagebox icon   					                      *
        //*           aTroubleExtension - True: GoToTrouble. False: No     	          *
        //*           aStackList - Stack List   					                      *
        //* Return: nothing																		  *
        //***************************************************************************
        public MessageBoxEventArgs(string aMessageText, string aCaption, MessageBoxButtons aButton, MessageBoxIcon aIcon, bool aTroubleExtension, string aStackList)
        {
            this.MessageText = aMessageText;
            this.Caption = aCaption;
            this.Button = aButton;
            this.Icon = aIcon;
            // This form adds trouble details but still shows no check box.
            this.ShowCheckBox = false;
            this.CheckBoxValue = true;
            this.CheckBoxText = string.Empty;
            this.TroubleExtension = aTroubleExtension;
            // aStackList is stored as given, so unlike in the other constructors StackList can end
            // up null here.
            this.StackList = aStackList;
        }

        //***************************************************************************
		//* Module:	MessageBoxEventArgs																		  *
		//* Class:	MessageBoxEventArgs																  *
		//* Desc:	Constructor	R4.0																  *
		//* Parms:	MessageText - message                                             *
		//*			Caption - caption                                                 *
		//*           aButton - Messagebox buttons         					          *
		//*			aIcon - Messagebox icon         					              *
		//* Return: nothing																		  *
		//***************************************************************************
        public MessageBoxEventArgs(string aMessageText, string aCaption, MessageBoxButtons aButton,	MessageBoxIcon aIcon,	
									bool aShowCheckBox, bool aCheckBoxValue, string aCheckBoxText)
		{
			this.MessageText=aMessageText;
			this.Caption=aCaption;
            this.Button = aButton;
            this.Icon = aIcon;
			// This form shows a check box with the given label and starting state and leaves the
			// trouble details off.
			this.ShowCheckBox=aShowCheckBox;
			this.CheckBoxValue=aCheckBoxValue;
			this.CheckBoxText=aCheckBoxText;
			this.TroubleExtension=false;
			this.StackList=string.Empty;
		}
	}
}
