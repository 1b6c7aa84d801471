// Stand-in for the update server: the update centre web service (040 UpdateCentreService), the update library web
// service (042 localhost/UpdateLibrary) and the download of package files and of the PC-software installer, on an
// HttpListener on this machine. The SOAP 1.1 messages (document/literal, wrapped) are read and written with the
// members of the proxies' own methods, as SoapHttpClientProtocol does on the other side.
// Its data are the files of a folder: package files written by 041's cPackageSerializer (any name), and the PC
// software's installer, named CybeRa_<major>_<minor>_<build>.exe (the newest is offered).
// Run: mono UpdateServerStandIn.exe FOLDER [PORT [ADDRESS]]; it prints "READY http://<address>:<port>/" (by default
// 127.0.0.1 and a free port) and each call it answers, and ends when its standard input ends or a line is typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using Web = UpdateTool.Library.UpdateCentre;

namespace UpdateServerStandIn
{
	class cUpdateServerStandIn
	{
		const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
		// the PC software id the update block asks for (035 cUpdateToolUIBlockApp.CheckForCybeRaUpdates)
		const int PC_SOFTWARE_ID = 24;

		readonly string folder, baseUrl;
		// web method name -> proxy method (update centre and update library)
		readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static int Main(string[] _args)
		{
			if (_args.Length < 1 || !Directory.Exists(_args[0]))
			{
				Console.Error.WriteLine("usage: UpdateServerStandIn.exe FOLDER [PORT [ADDRESS]]");
				return 2;
			}
			int port = _args.Length > 1 ? int.Parse(_args[1]) : 0;
			string address = _args.Length > 2 ? _args[2] : "127.0.0.1";
			if (port == 0)
			{
				System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(IPAddress.Parse(address), 0);
				free.Start();
				port = ((IPEndPoint)free.LocalEndpoint).Port;
				free.Stop();
			}
			cUpdateServerStandIn server = new cUpdateServerStandIn(Path.GetFullPath(_args[0]), "http://" + address + ":" + port + "/");
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(server.baseUrl);
			listener.Start();
			System.Threading.Thread thread = new System.Threading.Thread(delegate ()
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try
					{
						context = listener.GetContext();
					}
					catch (Exception)
					{
						return;
					}
					System.Threading.ThreadPool.QueueUserWorkItem(delegate { server.answer(context); });
				}
			});
			thread.IsBackground = true;
			thread.Start();
			Console.WriteLine("READY " + server.baseUrl);
			Console.Out.Flush();
			Console.In.ReadLine();
			listener.Stop();
			return 0;
		}

		cUpdateServerStandIn(string _folder, string _baseUrl)
		{
			folder = _folder;
			baseUrl = _baseUrl;
			foreach (Type proxy in new[] { typeof(Web.UpdateCentreService), typeof(UpdateTool.Forms.localhost.UpdateLibrary) })
			{
				foreach (MethodInfo m in proxy.GetMethods())
				{
					if (m.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).Length > 0)
					{
						methods[m.Name] = m;
					}
				}
			}
		}

		static void print(string _text)
		{
			lock (typeof(Console))
			{
				Console.WriteLine(_text);
				Console.Out.Flush();
			}
		}

		void answer(HttpListenerContext _context)
		{
			try
			{
				if (_context.Request.HttpMethod == "GET")
				{
					download(_context);
				}
				else
				{
					soap(_context);
				}
			}
			catch (Exception ex)
			{
				print("ERROR " + ex.Message);
				try
				{
					_context.Response.StatusCode = 500;
					_context.Response.Close();
				}
				catch (Exception)
				{
				}
				return;
			}
			_context.Response.Close();
		}

		/// <summary>
		/// A file of the folder, by its name (the last part of the path).
		/// </summary>
		void download(HttpListenerContext _context)
		{
			string name = Path.GetFileName(Uri.UnescapeDataString(_context.Request.Url.AbsolutePath));
			string path = Path.Combine(folder, name);
			if (name.Length == 0 || !File.Exists(path))
			{
				print("GET " + name + " (not found)");
				_context.Response.StatusCode = 404;
				return;
			}
			byte[] data = File.ReadAllBytes(path);
			print("GET " + name + " (" + data.Length + " bytes)");
			_context.Response.ContentType = "application/octet-stream";
			_context.Response.ContentLength64 = data.Length;
			_context.Response.OutputStream.Write(data, 0, data.Length);
		}

		static XmlSerializer serializer(MethodInfo _method, bool _response)
		{
			SoapDocumentMethodAttribute a = (SoapDocumentMethodAttribute)_method.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false)[0];
			List<XmlReflectionMember> members = new List<XmlReflectionMember>();
			if (_response && _method.ReturnType != typeof(void))
			{
				members.Add(new XmlReflectionMember { MemberName = _method.Name + "Result", MemberType = _method.ReturnType });
			}
			foreach (ParameterInfo p in _method.GetParameters())
			{
				if (p.IsOut == _response)
				{
					members.Add(new XmlReflectionMember { MemberName = p.Name, MemberType = p.IsOut ? p.ParameterType.GetElementType() : p.ParameterType });
				}
			}
			XmlMembersMapping mapping = new XmlReflectionImporter().ImportMembersMapping(_method.Name + (_response ? "Response" : ""),
				_response ? a.ResponseNamespace : a.RequestNamespace, members.ToArray(), true);
			return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
		}

		void soap(HttpListenerContext _context)
		{
			XmlReader reader = XmlReader.Create(_context.Request.InputStream, new XmlReaderSettings { CheckCharacters = false });
			reader.ReadToFollowing("Body", SOAP);
			reader.Read();
			reader.MoveToContent();
			MethodInfo method;
			if (!methods.TryGetValue(reader.LocalName, out method))
			{
				print("SOAP " + reader.LocalName + " (unknown)");
				_context.Response.StatusCode = 500;
				return;
			}
			object[] arguments = (object[])serializer(method, false).Deserialize(reader);
			object[] results = call(method.Name, arguments);

			MemoryStream body = new MemoryStream();
			using (XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				w.WriteStartDocument();
				w.WriteStartElement("soap", "Envelope", SOAP);
				w.WriteStartElement("soap", "Body", SOAP);
				serializer(method, true).Serialize(w, results);
				w.WriteEndDocument();
			}
			byte[] data = body.ToArray();
			_context.Response.ContentType = "text/xml; charset=utf-8";
			_context.Response.ContentLength64 = data.Length;
			_context.Response.OutputStream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// The answer of a web method: its return value, then its out parameters.
		/// </summary>
		object[] call(string _method, object[] _arguments)
		{
			switch (_method)
			{
				case "ExistSoftwareForDownloadBeta":
					{
						Web.cSoftwareSerializableBeta sw = software((int)_arguments[0], (string)_arguments[1]);
						print(string.Format("SOAP {0} id {1}, current {2}: {3}", _method, _arguments[0], _arguments[1], sw == null ? "none newer" : sw.Version + " " + sw.File));
						return new object[] { sw != null, sw, false };
					}
				case "CheckUpdates_BetaPackages":
				case "AvialablePackages_Beta":
					{
						// CheckUpdates_BetaPackages: every type; AvialablePackages_Beta: the type asked for
						Web.ePackageType type = _method == "AvialablePackages_Beta" ? (Web.ePackageType)_arguments[2] : Web.ePackageType.NONE;
						List<Web.cPackageNew> found = new List<Web.cPackageNew>();
						string device = identValue((Web.cIdentNew[])_arguments[0], eIdentId.Device);
						foreach (KeyValuePair<int, cPackageFile> p in packages())
						{
							if ((type == Web.ePackageType.NONE || p.Value.Type.ToString() == type.ToString())
								&& (device == null || packageIdent(p.Value, eIdentId.Device) == null || packageIdent(p.Value, eIdentId.Device) == device))
							{
								found.Add(webPackage(p.Key, p.Value));
							}
						}
						print(string.Format("SOAP {0} device {1}, type {2}: {3} package(s)", _method, device, type, found.Count));
						return _method == "AvialablePackages_Beta" ? new object[] { found.ToArray() } : new object[] { found.ToArray(), false };
					}
				case "GetIdentificators_message":
					{
						cPackageFile p;
						packages().TryGetValue((int)_arguments[0], out p);
						print(string.Format("SOAP {0} package {1}: {2}", _method, _arguments[0], p == null ? "unknown" : p.Identificators.ToString()));
						return new object[] { p == null ? null : webIdentificators(p.Identificators), p == null ? "unknown package" : "" };
					}
				case "GetPackageData":
				case "GetPackageData_NoLog":
					{
						Web.cPackage package = (Web.cPackage)_arguments[0];
						long position = (long)_arguments[1];
						byte[] all = File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(package.FileName)));
						int length = (int)Math.Max(0, Math.Min(0x10000, all.Length - position));
						byte[] data = new byte[length];
						Array.Copy(all, position, data, 0, length);
						print(string.Format("SOAP {0} {1} at {2}: {3} bytes", _method, package.FileName, position, length));
						return new object[] { new Web.cData { Package = package, Position = position, Length = length, Data = data } };
					}
				case "LogPackageDownload":
					print(string.Format("SOAP {0} {1}, device {2}", _method, ((Web.cPackage)_arguments[0]).FileName, _arguments[1]));
					return new object[0];
				case "GetFullPackageTree":
					print("SOAP " + _method);
					return new object[] { new UpdateTool.Forms.localhost.update { softwarePackageList = new UpdateTool.Forms.localhost.package[0] } };
			}
			throw new NotSupportedException(_method);
		}

		/// <summary>
		/// The newest installer of the folder (CybeRa_2_5_0.exe is version 2.5.0), if newer than _current (a.b.c).
		/// </summary>
		Web.cSoftwareSerializableBeta software(int _id, string _current)
		{
			if (_id != PC_SOFTWARE_ID)
			{
				return null;
			}
			Version newest = new Version(_current), current = newest;
			string file = null;
			foreach (string path in Directory.GetFiles(folder, "CybeRa_*.exe"))
			{
				Version v;
				if (Version.TryParse(Path.GetFileNameWithoutExtension(path).Substring(7).Replace('_', '.'), out v) && v > newest)
				{
					newest = v;
					file = Path.GetFileName(path);
				}
			}
			if (file == null)
			{
				return null;
			}
			return new Web.cSoftwareSerializableBeta
			{
				Id = _id,
				Version = newest.ToString().Replace('.', ','),
				Link = baseUrl,
				Description = "CybeRa " + newest + " (stand-in update server)",
				File = file,
				Filesize = (int)new FileInfo(Path.Combine(folder, file)).Length,
				Date = File.GetLastWriteTime(Path.Combine(folder, file)),
				FileId = 1,
				FileLink = baseUrl + "files/" + file,
				AnounceUpdate = true,
				ReleaseNotesLink = baseUrl + "files/ReleaseNotes.txt",
			};
		}

		/// <summary>
		/// The package files of the folder by id (1, 2, ... in file-name order).
		/// </summary>
		SortedDictionary<int, cPackageFile> packages()
		{
			SortedDictionary<int, cPackageFile> all = new SortedDictionary<int, cPackageFile>();
			string[] files = Directory.GetFiles(folder);
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string path in files)
			{
				try
				{
					cPackageFile p = (cPackageFile)cPackageSerializer.Deserialize(path, typeof(cPackageFile));
					p.FileNameAndPath = path;
					p.Id = all.Count + 1;
					all[p.Id] = p;
				}
				catch (Exception)
				{
					// not a package file
				}
			}
			return all;
		}

		static string identValue(Web.cIdentNew[] _idents, eIdentId _id)
		{
			foreach (Web.cIdentNew i in _idents ?? new Web.cIdentNew[0])
			{
				if (i.Id == (int)_id)
				{
					return i.Value;
				}
			}
			return null;
		}

		static string packageIdent(cPackageFile _package, eIdentId _id)
		{
			return _package.Identificators == null || _package.Identificators[_id] == null ? null : _package.Identificators[_id].Value2Show;
		}

		/// <summary>
		/// A package's identificators as the web service sends them; a status the web service does not name goes as write.
		/// </summary>
		static Web.cIdentNew[] webIdentificators(cIdentificators _idents)
		{
			List<Web.cIdentNew> web = new List<Web.cIdentNew>();
			foreach (cIdentNew i in _idents.IdentArray)
			{
				Web.eIdentStatus status = Web.eIdentStatus.write;
				if (Enum.IsDefined(typeof(Web.eIdentStatus), i.Status.ToString()))
				{
					status = (Web.eIdentStatus)Enum.Parse(typeof(Web.eIdentStatus), i.Status.ToString());
				}
				web.Add(new Web.cIdentNew { Id = i.Id, Name = i.Name, Status = status, Value = i.Value2Show, Filter = i.Filter, Fixed = i.Fixed });
			}
			return web.ToArray();
		}

		static Web.cPackageNew webPackage(int _id, cPackageFile _file)
		{
			UpdateTool.Library.cPackageNew p = UpdateTool.Library.cPackageNew.CreatePackageNew(_file);
			return new Web.cPackageNew
			{
				Id = _id,
				FileName = p.FileName,
				FilePath = "",
				FileLength = new FileInfo(_file.FileNameAndPath).Length,
				Version = p.Version,
				ShortIndentification = p.ShortIndentification,
				Description = p.Description,
				Suitable = true,
				Type = (Web.ePackageType)Enum.Parse(typeof(Web.ePackageType), p.Type.ToString()),
				Size = p.Size,
			};
		}
	}
}
