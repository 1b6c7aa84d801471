// Stand-in for CybeRa.TroubleShooter.exe, the outside mailer CybeRa and the update tool start to send a problem report.
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Windows.Forms;

namespace CybeRa.TroubleShooter
{
	/// <summary>
	/// Usage: CybeRa.TroubleShooter.exe "address" "subject" "message" ["report file"]
	/// Composes the e-mail (the message as its text, the report file attached) and sends it with the mail settings
	/// of CybeRa.exe.config beside it: the server of appSettings "ReportSmtpServer" (the host of its
	/// system.net/mailSettings/smtp when not set), port, sender and delivery (pickup folder) of that section.
	/// Prints what it sent; a failure is shown in a message box.
	/// </summary>
	static class Program
	{
		[STAThread]
		static int Main(string[] _args)
		{
			if (_args.Length < 3)
			{
				Console.Error.WriteLine("usage: CybeRa.TroubleShooter.exe \"address\" \"subject\" \"message\" [\"report file\"]");
				return 2;
			}
			try
			{
				ExeConfigurationFileMap map = new ExeConfigurationFileMap();
				// CybeRa starts it as <folder>\CybeRa.TroubleShooter.exe, a Windows path
				string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
				map.ExeConfigFilename = Path.Combine(folder, "CybeRa.exe.config");
				Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
				KeyValueConfigurationElement server = config.AppSettings.Settings["ReportSmtpServer"];
				SmtpSection smtp = (SmtpSection)config.GetSection("system.net/mailSettings/smtp");

				string from = String.IsNullOrEmpty(smtp.From) ? Environment.UserName + "@" + Environment.MachineName : smtp.From;
				using (MailMessage mail = new MailMessage(from, _args[0]))
				{
					mail.Subject = _args[1];
					mail.Body = _args[2];
					if (_args.Length > 3 && _args[3].Length > 0)
						mail.Attachments.Add(new Attachment(_args[3]));

					SmtpClient client = new SmtpClient(server != null ? server.Value : smtp.Network.Host, smtp.Network.Port);
					client.DeliveryMethod = smtp.DeliveryMethod;
					if (smtp.SpecifiedPickupDirectory != null && !String.IsNullOrEmpty(smtp.SpecifiedPickupDirectory.PickupDirectoryLocation))
						client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
					client.Send(mail);
					Console.WriteLine("sent to " + _args[0] + " via " + client.Host + ":" + client.Port + ": " + mail.Subject + (mail.Attachments.Count > 0 ? ", attached " + mail.Attachments[0].Name : ""));
				}
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("not sent: " + e);
				MessageBox.Show("The e-mail could not be sent.\n" + e.Message, "CybeRa TroubleShooter", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}
		}
	}
}
