/*
 * Holds the settings for one notification window: caption, header and body texts with their
 * visibility and font sizes, close and action button labels and visibility, an image, a location,
 * a background colour, a timeout, a "do not show next time" option and a free tag object. It has
 * no behaviour of its own. Each property reads and writes one field with no checks, so a caller
 * fills an instance and reads the same values back.
 */
using System;
using System.Drawing;

namespace CybeRa.Components.Notify
{
	public class cNotifyData
	{
		private bool topMost;
		/// <summary>
		/// Free slot for caller data; it is null until set and is never read inside this class.
		/// </summary>
		private object tag;
		private string captionText = "---caption---";
		private bool headerVisible;
		private string headerText = "---header---";
		private string closeButtonText = "Close";
		private bool closeButtonVisible = true;
		private bool actionButtonVisible;
		private string actionButtonText = "Action";
		private string textText = "---text---";
		private bool textVisible;
		private System.Drawing.Point location;
		/// <summary>
		/// Null until set; the property returns this same reference rather than a copy of the
		/// image.
		/// </summary>
		private System.Drawing.Image image;
		private string showNextTimeText = "Do not show this window next time";
		private bool showNextTimeEnabled = true;
		/// <summary>
		/// Never assigned here, so it stays default(Color), which is Color.Empty, until a caller
		/// sets it.
		/// </summary>
		private System.Drawing.Color formBackroundColor;
		/// <summary>
		/// Starts at -1. The setter stores any int as given, including zero or other negatives.
		/// </summary>
		private int closeTimeOut = -1;
		/// <summary>
		/// Defaults are 12 for body text and 14 for the header; neither setter checks the range.
		/// </summary>
		private int textSize = 12;
		private int headerSize = 14;

		#region Constructor
		public cNotifyData()
		{
			location = new Point(0, 0);
		}
		#endregion Constructor

		#region Properties

		public bool TopMost
		{
			get { return topMost; }
			set { topMost = value; }
		}
		public Color FormBackroundColor
		{
			get { return formBackroundColor; }
			set { formBackroundColor = value; }
		}
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}
		public string CaptionText
		{
			get { return captionText; }
			set { captionText = value; }
		}
		public Point Location
		{
			get { return location; }
			set { location = value; }
		}
		public int CloseTimeOut
		{
			get { return closeTimeOut; }
			set { closeTimeOut = value; }
		}
		public string HeaderText
		{
			get { return headerText; }
			set { headerText = value; }
		}
		public bool HeaderVisible
		{
			get { return headerVisible; }
			set { headerVisible = value; }
		}
		public string CloseButtonText
		{
			get { return closeButtonText; }
			set { closeButtonText = value; }
		}
		public bool CloseButtonVisible
		{
			get { return closeButtonVisible; }
			set { closeButtonVisible = value; }
		}
		public string ActionButtonText
		{
			get { return actionButtonText; }
			set { actionButtonText = value; }
		}
		public bool ActionButtonVisible
		{
			get { return actionButtonVisible; }
			set { actionButtonVisible = value; }
		}
		public string TextText
		{
			get { return textText; }
			set { textText = value; }
		}
		public bool TextVisible
		{
			get { return textVisible; }
			set { textVisible = value; }
		}
		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		/// <summary>
		/// The public names carry a "DoNot" prefix that the backing fields lack.
		/// </summary>
		public string DoNotShowNextTimeText
		{
			get { return this.showNextTimeText; }
			set { this.showNextTimeText = value; }
		}

		public bool DoNotShowNextTimeEnabled
		{
			get { return this.showNextTimeEnabled; }
			set { this.showNextTimeEnabled = value; }
		}

		public int TextSize
		{
			get { return this.textSize; }
			set { this.textSize = value; }
		}

		public int HeaderSize
		{
			get { return this.headerSize; }
			set { this.headerSize = value; }
		}
		#endregion Properties
	}
}
