// Stand-in for the mail server the crash reports and the troubleshooter's e-mails go to: an SMTP sink on this machine.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
	/// <summary>
	/// Takes mail on ADDRESS:PORT (default 127.0.0.1:25; any 127.x.y.z is this machine too), accepts any sender, recipients and login, and keeps each message as
	/// N.eml in FOLDER (default the current folder), numbered on after the highest N.eml there; From, To, Subject and the attachments' names are printed per
	/// message. Runs until Enter, or end of input.
	/// Usage: SmtpSink.exe [PORT] [FOLDER] [ADDRESS]
	/// </summary>
	static class Program
	{
		static int count;
		static string folder;

		static void Main(string[] _args)
		{
			int port = _args.Length > 0 ? int.Parse(_args[0]) : 25;
			folder = Path.GetFullPath(_args.Length > 1 ? _args[1] : ".");
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(folder, "*.eml"))
				if (int.TryParse(Path.GetFileNameWithoutExtension(file), out int n) && n > count) count = n;
			TcpListener listener = new TcpListener(_args.Length > 2 ? IPAddress.Parse(_args[2]) : IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("READY " + listener.LocalEndpoint + " " + folder);
			new Thread(() => { while (true) { TcpClient client = listener.AcceptTcpClient(); new Thread(() => serve(client)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
			Console.ReadLine();
		}

		static void serve(TcpClient _client)
		{
			using (_client)
			{
				NetworkStream stream = _client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
				writer.WriteLine("220 localhost SMTP sink");
				string from = "", to = "", line;
				while ((line = reader.ReadLine()) != null)
				{
					string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
					if (command == "EHLO") { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
					else if (command == "AUTH")
					{
						// LOGIN asks for user and password (base64); PLAIN may carry them on its line. Any login is taken.
						if (line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
						{
							int asks = line.Trim().Split(' ').Length > 2 ? 1 : 2;
							for (int i = 0; i < asks; i++) { writer.WriteLine(i == 0 && asks == 2 ? "334 VXNlcm5hbWU6" : "334 UGFzc3dvcmQ6"); reader.ReadLine(); }
						}
						else if (line.Trim().Split(' ').Length == 2) { writer.WriteLine("334 "); reader.ReadLine(); }
						writer.WriteLine("235 accepted");
					}
					else if (command == "MAIL") { from = line.Substring(line.IndexOf(':') + 1).Trim(); writer.WriteLine("250 OK"); }
					else if (command == "RCPT") { to += (to.Length > 0 ? ", " : "") + line.Substring(line.IndexOf(':') + 1).Trim(); writer.WriteLine("250 OK"); }
					else if (command == "DATA")
					{
						writer.WriteLine("354 end with <CRLF>.<CRLF>");
						StringBuilder message = new StringBuilder();
						while ((line = reader.ReadLine()) != null && line != ".")
							message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
						keep(from, to, message.ToString());
						from = to = "";
						writer.WriteLine("250 OK kept");
					}
					else if (command == "QUIT") { writer.WriteLine("221 bye"); return; }
					else writer.WriteLine("250 OK");
				}
			}
		}

		static void keep(string _from, string _to, string _message)
		{
			string path = Path.Combine(folder, Interlocked.Increment(ref count) + ".eml");
			File.WriteAllText(path, _message);
			StringBuilder sb = new StringBuilder("MAIL " + path + "\n  from " + _from + " to " + _to + "\n");
			foreach (string line in _message.Split(new string[] { "\r\n" }, StringSplitOptions.None))
			{
				if (line.StartsWith("Subject:", StringComparison.OrdinalIgnoreCase))
					sb.Append("  " + line + "\n");
				int name = line.IndexOf("filename=", StringComparison.OrdinalIgnoreCase);
				if (name >= 0)
					sb.Append("  attachment " + line.Substring(name + 9).Trim('"', ';') + "\n");
			}
			Console.Write(sb.ToString());
		}
	}
}
