using System;
using System.Text;
using SOLRITOR.Utils.SingleInstanceApplication;
using System.Diagnostics;

namespace CybeRa.Components
{
	//****************************** cCybeRaWatchDogSingleInstanceEnforcer *********************************
	/// <summary>
	/// CybeRa watch dog single instance appliaction enforcement object.
	/// </summary>
	public class cCybeRaWatchDogSingleInstanceEnforcer : MarshalByRefObject, ISingleInstanceEnforcer
	{
		#region ISingleInstanceEnforcer Members

		/// <summary>
		/// Is this a watchdog instance.
		/// </summary>
		bool ISingleInstanceEnforcer.IsWatchDog { get { return true; } }

		/// <summary>
		/// Message from another instance received but not processed because this is
		/// a watchdog instance.
		/// </summary>
		/// <param name="e">Message event arguments.</param>
		void ISingleInstanceEnforcer.OnMessageReceived(MessageEventArgs e) { }
		/// <summary>
		/// Watchdog instance create case.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		void ISingleInstanceEnforcer.OnNewInstanceCreated(EventArgs e) { }
		/// <summary>
		/// Command from other instance received to perform watchdog tests.
		/// </summary>
		/// <param name="_report">Test report.</param>
		/// <returns>True if tests ok, false else.</returns>
		bool ISingleInstanceEnforcer.OnWatchDogTestReceived(out string _report) { _report = ""; return true; }
		/// <summary>
		/// Get watchdog instance process name and executable path.
		/// </summary>
		/// <param name="_processName">Name of watchdog process.</param>
		/// <param name="_executablePath">Executable path of watchdog process.</param>
		/// <returns>True on success, false else.</returns>
		bool ISingleInstanceEnforcer.OnGetProcessName(out string _processName, out string _executablePath) { _processName = ""; _executablePath = ""; return true; }

		/// <summary>
		/// Get watch dog instance application info.
		/// </summary>
		/// <param name="_appInfo">Application info.</param>
		/// <returns>True on success, false else.</returns>
		bool ISingleInstanceEnforcer.OnGetApplicationInfo(out string _appInfo) { _appInfo = ""; return true; }
		#endregion
	}


	//****************************** cCybeRaSingleInstanceEnforcer *********************************
	/// <summary>
	/// CybeRa instance single instance application enforcement object.
	/// </summary>
	public class cCybeRaSingleInstanceEnforcer : MarshalByRefObject, ISingleInstanceEnforcer
	{
		/// <summary>
		/// Prototype of the event handler used to parse commandline arguments.
		/// </summary>
		/// <param name="_arguments">Commandline arguments.</param>
		public delegate void dParseCommandLineArguments(string[] _arguments);

		/// <summary>
		/// Registered ParseCommandLineArguments event handler to handle command line parsing.
		/// </summary>
		public event dParseCommandLineArguments ParseCommandLineArguments = null;

		/// <summary>
		/// Prototype of the event handler to activate main form.
		/// </summary>
		public delegate void dActivateMainForm();

		/// <summary>
		/// Registered ActivateMainForm eventy handler to activate main form.
		/// </summary>
		public event dActivateMainForm ActivateMainForm = null;

		/// <summary>
		/// Prototype of the event handler to close application.
		/// </summary>
		public delegate void dCloseApplication();

		/// <summary>
		/// Registered CloseApplication event handler to close application.
		/// </summary>
		public event dCloseApplication CloseApplication = null;

		/// <summary>
		/// Prototype of the event handler to peform watch dog tests.
		/// </summary>
		/// <param name="_report">Test report.</param>
		/// <returns>True if test were ok, else false.</returns>
		public delegate bool dWatchDogTest(out string _report);

		/// <summary>
		/// Registered WatchDogTest event handler to perform watch dog tests.
		/// </summary>
		public event dWatchDogTest WatchDogTest = null;

		#region ISingleInstanceEnforcer Members
		/// <summary>
		/// Is this a single instance.
		/// </summary>
		bool ISingleInstanceEnforcer.IsWatchDog { get { return false; } }

		/// <summary>
		/// Message from watch dog instance received.
		/// </summary>
		/// <param name="e">Message event arguments.</param>
		void ISingleInstanceEnforcer.OnMessageReceived(MessageEventArgs e)
		{
			// A string[] is taken as command-line arguments from another launch. The main form is
			// activated even when no parser is registered.
			if (e.Message is string[])
			{
				// assume commandline arguments were passed
				if (ParseCommandLineArguments != null)
					ParseCommandLineArguments(e.Message as string[]);

				// always activate main form
				if (ActivateMainForm != null)
					ActivateMainForm();
				// Return here so that an argument message is not also checked as a string command.
				return;
			}
			if (e.Message is string)
			{
				// ToUpper makes the match case-insensitive, so "close" also matches. Other
				// strings, and messages of any other type, are ignored.
				switch (((string)e.Message).ToUpper())
				{
					case "CLOSE":
						// If no handler is registered, CLOSE does nothing.
						if (CloseApplication != null)
							CloseApplication();
						break;
				}
				return;
			}
		}

		/// <summary>
		/// Watch dog created new instance case.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		void ISingleInstanceEnforcer.OnNewInstanceCreated(EventArgs e)
		{
			// not used currently
		}

		/// <summary>
		/// Watch dog test received.
		/// </summary>
		/// <param name="_report">Test report.</param>
		/// <returns>True if test were ok, false else.</returns>
		bool ISingleInstanceEnforcer.OnWatchDogTestReceived(out string _report)
		{
			// Without a registered test handler the test is reported as passed with an empty
			// report.
			if (WatchDogTest != null)
				return WatchDogTest(out _report);
			else
			{
				_report = "";
				return true;
			}
		}

		/// <summary>
		/// Returns the current process name and executable path.
		/// </summary>
		/// <param name="_processName">Process name.</param>
		/// <param name="_executablePath">Executable path.</param>
		/// <returns>True on success, false else.</returns>
		bool ISingleInstanceEnforcer.OnGetProcessName(out string _processName, out string _executablePath)
		{
			// get current process information
			Process p = System.Diagnostics.Process.GetCurrentProcess();

			// set return values
			_processName = p.ProcessName;
			// ProcessName has no path or extension, while ExecutablePath is the full path of the
			// started executable.
			_executablePath = System.Windows.Forms.Application.ExecutablePath;

			// done, return success
			return true;
		}

		/// <summary>
		/// Returns application info for this application.
		/// </summary>
		/// <param name="_appInfo">Application Info.</param>
		/// <returns>True</returns>
		bool ISingleInstanceEnforcer.OnGetApplicationInfo(out string _appInfo)
		{
			// string builder to hold application information string
			StringBuilder sb = new StringBuilder();

			// write application information
			sb.AppendLine("Application Name:\t" + System.Windows.Forms.Application.ProductName);
			// ProductName and ProductVersion come from the entry assembly's attributes.
			sb.AppendLine("Application Version:\t" + System.Windows.Forms.Application.ProductVersion);
			if (AppDomain.CurrentDomain != null && AppDomain.CurrentDomain.FriendlyName != null)
				sb.AppendLine("Application Domain:\t" + AppDomain.CurrentDomain.FriendlyName);
			// GetExecutingAssembly is the assembly that contains this class, not necessarily the
			// application executable, so the lines below describe this library.
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			if (asm != null)
			{
				// Each line is a tab-separated label and value ending in a newline.
				sb.AppendLine("Executing Assembly Codebase:\t" + asm.CodeBase.ToString());
				sb.AppendLine("Executing Assembly Full Name:\t" + asm.FullName);
				sb.AppendLine("Executing Assembly Version:\t" + asm.GetName().Version.ToString());
			}

			// convert information string builder to string
			_appInfo = sb.ToString();

			// done return success
			return true;
		}
		#endregion
	}
}
