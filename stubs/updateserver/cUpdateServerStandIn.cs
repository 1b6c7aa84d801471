// Stand-in for the update server: the update centre web service (UpdateToolLibrary UpdateCentreService), the update library web
// service (UpdateTool.Forms localhost/UpdateLibrary) and the download of package files and of the PC-software installer, on an
// HttpListener on this machine. The SOAP 1.1 messages (document/literal, wrapped) are read and written with the
// members of the proxies' own methods, as SoapHttpClientProtocol does on the other side.
// Its data are the files of a folder: package files written by UpdateTool.PackageObjectLibrary's cPackageSerializer (any name; the words of the
// name stand for the flags the server's database holds: "beta" offers it to beta testers and SOLRITOR only,
// "solritor" to SOLRITOR only, "critical" marks the firmware it writes as one with a critical error), and the PC
// software's installer, named CybeRa_<major>_<minor>_<build>.exe (the newest is offered).
// It also stands for the EYE-02 configuration server (CybeRa.UIBlocks.Configuration.EYE02 ConfigurationConnectorService, the setting
// CONFIGURATION_CONNECTOR_ADDRESS of CybeRa.config): each UploadConfiguration_EYE02 is kept in the folder's
// configurations/ as <serial number>_<N>.cfg (the configuration) and <serial number>_<N>.ident (the identificators),
// N going on after the highest there, and printed.
// Run: mono UpdateServerStandIn.exe FOLDER [PORT [ADDRESS]]; it prints "READY http://<address>:<port>/" (by default
// 127.0.0.1 and a free port) and each call it answers, and ends when its standard input ends or a line is typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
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
		// the PC software id the update block asks for (CybeRa.UIBlocks.UpdateTool cUpdateToolUIBlockApp.CheckForCybeRaUpdates)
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
			foreach (Type proxy in new[] { typeof(Web.UpdateCentreService), typeof(UpdateTool.Forms.localhost.UpdateLibrary), typeof(CybeRa.UIBlocks.Configuration.EYE02.CybeRaServer.ConfigurationConnector.ConfigurationConnectorService) })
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
						// CheckUpdates_BetaPackages (identificators, versions, serial number, right): every type, only packages
						// newer than the device's update counter, and whether the device's firmware has a critical error;
						// AvialablePackages_Beta (identificators, versions, type, right): the type asked for
						bool check = _method == "CheckUpdates_BetaPackages";
						cIdentificators device = new cIdentificators(cWebServiceConversion.IdentNewArray_Web2Base((Web.cIdentNew[])_arguments[0]));
						if (check && device[eIdentId.PRODUCT_SERIAL_NR] == null)
						{
							device.Add(new cIdentNew(eIdentId.PRODUCT_SERIAL_NR, (string)_arguments[2], "", "serial number"));
						}
						List<Web.cPackageNew> found = new List<Web.cPackageNew>();
						foreach (KeyValuePair<int, cPackageFile> p in offered(device, (string)_arguments[1], _arguments[3].ToString(), check ? "NONE" : _arguments[2].ToString()))
						{
							if (!check || p.Value.Identificators.GetUpdateCounter(p.Value.Type) > device.GetUpdateCounter(p.Value.Type))
							{
								found.Add(webPackage(p.Key, p.Value));
							}
						}
						bool critical = false;
						foreach (cPackageFile p in packages().Values)
						{
							critical |= check && words(p).Contains("critical") && identValue(device, eIdentId.Firmware_Main) != null && packageIdent(p, eIdentId.Firmware_Main) == identValue(device, eIdentId.Firmware_Main)
								&& packageIdent(p, eIdentId.Firmware_Build) == identValue(device, eIdentId.Firmware_Build);
						}
						print(string.Format("SOAP {0} device {1}, versions {2}, {3} {4}, right {5}: {6} package(s){7}", _method, identValue(device, eIdentId.Device),
							_arguments[1], check ? "serial number" : "type", _arguments[2], _arguments[3], found.Count, critical ? ", critical" : ""));
						return check ? new object[] { found.ToArray(), critical } : new object[] { found.ToArray() };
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
				case "UploadConfiguration_EYE02":
					{
						// the identificators as UpdateTool.PackageObjectLibrary's cIdentificators.Serialize wrote them, in a buffer padded with zeros
						string idents = Encoding.UTF8.GetString(Convert.FromBase64String((string)_arguments[2])).TrimEnd('\0');
						string name = upload((string)_arguments[0], (string)_arguments[1], idents);
						print(string.Format("SOAP {0} serial number {1}, identificators {2}, kept as {3}:\n{4}", _method, _arguments[0],
							cIdentificators.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(idents))), name, _arguments[1]));
						return new object[0];
					}
				case "GetFullPackageTree":
					{
						// (identificators, versions, right): the packages offered, by type; the highest update counter of a
						// type is the latest. Types the update library does not name are left out.
						cIdentificators device = new cIdentificators();
						foreach (UpdateTool.Forms.localhost.cIdentNew i in (UpdateTool.Forms.localhost.cIdentNew[])_arguments[0] ?? new UpdateTool.Forms.localhost.cIdentNew[0])
						{
							device.Add(new cIdentNew((eIdentId)i.Id, i.Value, i.Filter, i.Name));
						}
						List<KeyValuePair<int, cPackageFile>> all = offered(device, (string)_arguments[1], _arguments[2].ToString(), "NONE");
						List<UpdateTool.Forms.localhost.package> tree = new List<UpdateTool.Forms.localhost.package>();
						foreach (KeyValuePair<int, cPackageFile> p in all)
						{
							if (Enum.IsDefined(typeof(UpdateTool.Forms.localhost.ePackageType), p.Value.Type.ToString()))
							{
								int counter = p.Value.Identificators.GetUpdateCounter(p.Value.Type);
								tree.Add(new UpdateTool.Forms.localhost.package
								{
									uniqueId = p.Key.ToString(),
									name = p.Value.Text,
									type = (UpdateTool.Forms.localhost.ePackageType)Enum.Parse(typeof(UpdateTool.Forms.localhost.ePackageType), p.Value.Type.ToString()),
									ItemElementName = UpdateTool.Forms.localhost.ItemChoiceType1.version,
									Item = p.Value.Identificators.GetVersion(p.Value.Type),
									isLatest = all.TrueForAll(o => o.Value.Type != p.Value.Type || o.Value.Identificators.GetUpdateCounter(o.Value.Type) <= counter),
									url = baseUrl + Path.GetFileName(p.Value.FileNameAndPath),
									size = new FileInfo(p.Value.FileNameAndPath).Length,
									sizeSpecified = true,
									description = p.Value.Description,
									accessRight = (UpdateTool.Forms.localhost.eSoftwareDownloadAccessRight)Enum.Parse(typeof(UpdateTool.Forms.localhost.eSoftwareDownloadAccessRight), right(p.Value)),
								});
								print(string.Format("  {0} {1} {2} {3}{4}", p.Key, tree[tree.Count - 1].type, p.Value.Text, tree[tree.Count - 1].Item, tree[tree.Count - 1].isLatest ? " (latest)" : ""));
							}
						}
						print(string.Format("SOAP {0} device {1}, versions {2}, right {3}: {4} package(s)", _method, identValue(device, eIdentId.Device), _arguments[1], _arguments[2], tree.Count));
						return new object[] { new UpdateTool.Forms.localhost.update { softwarePackageList = tree.ToArray() } };
					}
			}
			throw new NotSupportedException(_method);
		}

		/// <summary>
		/// Keeps an uploaded configuration and its identificators under configurations/, numbered after the highest there.
		/// </summary>
		string upload(string _serialNumber, string _configuration, string _idents)
		{
			lock (this)
			{
				string dir = Directory.CreateDirectory(Path.Combine(folder, "configurations")).FullName;
				int n = 0;
				foreach (string path in Directory.GetFiles(dir, _serialNumber + "_*.cfg"))
				{
					int i;
					if (int.TryParse(Path.GetFileNameWithoutExtension(path).Substring(_serialNumber.Length + 1), out i))
					{
						n = Math.Max(n, i);
					}
				}
				string name = _serialNumber + "_" + (n + 1);
				File.WriteAllText(Path.Combine(dir, name + ".cfg"), _configuration);
				File.WriteAllText(Path.Combine(dir, name + ".ident"), _idents);
				return name + ".cfg";
			}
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

		/// <summary>
		/// The packages of the folder offered to a device (UpdateToolLibrary cDatabaser.GetSuitablePackages' choice): of the type asked for
		/// (NONE: every type), whose package version the supported versions' pattern matches, visible to the access right,
		/// whose identificators' filters accept the device's (UpdateTool.PackageObjectLibrary's CheckIdentificators).
		/// </summary>
		List<KeyValuePair<int, cPackageFile>> offered(cIdentificators _device, string _versions, string _right, string _type)
		{
			List<KeyValuePair<int, cPackageFile>> found = new List<KeyValuePair<int, cPackageFile>>();
			foreach (KeyValuePair<int, cPackageFile> p in packages())
			{
				if ((_type == "NONE" || p.Value.Type.ToString() == _type) && Regex.IsMatch(p.Value.Version.ToString(), _versions)
					&& Array.IndexOf(RIGHTS, right(p.Value)) <= Array.IndexOf(RIGHTS, _right) && p.Value.Identificators.CheckIdentificators(_device))
				{
					found.Add(p);
				}
			}
			return found;
		}

		// the access rights, each seeing the packages of those before it too (UpdateToolLibrary: USER visible 1, BETA_TESTER 1 and 2,
		// SOLRITOR all)
		static readonly string[] RIGHTS = { "USER", "BETA_TESTER", "SOLRITOR" };

		/// <summary>
		/// The words of a package file's name (split at _ . -): the flags the database holds for a package on the server.
		/// </summary>
		static List<string> words(cPackageFile _package)
		{
			return new List<string>(Path.GetFileName(_package.FileNameAndPath).ToLowerInvariant().Split('_', '.', '-'));
		}

		/// <summary>
		/// The access right a package is offered to: a file named with the word "solritor" to SOLRITOR only, with "beta" to
		/// beta testers too, any other to every user.
		/// </summary>
		static string right(cPackageFile _package)
		{
			return words(_package).Contains("solritor") ? "SOLRITOR" : words(_package).Contains("beta") ? "BETA_TESTER" : "USER";
		}

		static string identValue(cIdentificators _idents, eIdentId _id)
		{
			return _idents[_id] == null ? null : _idents[_id].Value2Show;
		}

		static string packageIdent(cPackageFile _package, eIdentId _id)
		{
			return _package.Identificators == null ? null : identValue(_package.Identificators, _id);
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
