// Stand-in for the trace output of a SolriTor device's firmware, as SOLRITOR.Communication cATTracer reads it: AT^JTRACE=port,source mask
// (hex),level switches its trace sources on (mask 0 off), AT^JTRACEM=period,address,length its memory dump, and
// AT^JSIGNAL0/1 its unsolicited lines. While sources are on and the line is idle, it sends once a second one line
// "^JTRACE:<hex>" holding a trace record (SOLRITOR.Communication cTraceRecord: 0xAA, time stamp in ms, task, source and level, event,
// length, data) for each source on, whose data is the device's own state: GSM signal (telecom/state_gsm.txt), battery
// voltage (telecom/state_bat.txt), AT commands taken so far. Its trace definitions for the tracer (CybeRa.UIBlocks.Tracer "Find file")
// are DeviceStandIn.Trace_ID.h beside it.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		// source, event, level (SOLRITOR.Communication eTraceLevel), data length; as in DeviceStandIn.Trace_ID.h
		static readonly int[][] TRACE_SOURCES = { new[] { 1, 1, 4, 1 }, new[] { 2, 1, 4, 2 }, new[] { 3, 1, 5, 4 } };
		const int TRACE_TASK = 1, TRACE_PERIOD_MS = 1000;
		uint traceMask;
		int traceLevel, atCount;
		bool signals = true;
		DateTime lastTrace = DateTime.MinValue;
		readonly DateTime started = DateTime.Now;

		/// <summary>
		/// AT^JTRACE, AT^JTRACEM, AT^JSIGNAL0/1; false for other commands.
		/// </summary>
		bool traceAnswer(string _c, List<string> _a, ref string _result)
		{
			atCount++;
			uint mask;
			if (_c.StartsWith("AT^JTRACE=") && _a.Count == 3 && uint.TryParse(_a[1], System.Globalization.NumberStyles.HexNumber, null, out mask) && number(_a[2]) >= 0)
			{
				traceMask = number(_a[0]) == 0 ? 0 : mask;
				traceLevel = number(_a[2]);
				print("  trace: port " + _a[0] + ", sources 0x" + traceMask.ToString("X8") + ", level " + traceLevel);
			}
			else if (_c.StartsWith("AT^JTRACE=")) _result = "ERROR";
			else if (_c.StartsWith("AT^JTRACEM=")) print("  trace memory dump: " + string.Join(",", _a.ToArray()));
			else if (_c == "AT^JSIGNAL0" || _c == "AT^JSIGNAL1") signals = _c.EndsWith("1");
			else return false;
			return true;
		}

		/// <summary>
		/// On an idle AT line: the trace records of the sources on, once a trace period.
		/// </summary>
		void traceTick()
		{
			if (obexMode || !signals || traceMask == 0 || (DateTime.Now - lastTrace).TotalMilliseconds < TRACE_PERIOD_MS)
			{
				return;
			}
			lastTrace = DateTime.Now;
			StringBuilder line = new StringBuilder("^JTRACE:");
			lock (objects)
			{
				foreach (int[] s in TRACE_SOURCES)
				{
					if ((traceMask & (1u << s[0])) == 0 || s[2] > traceLevel)
					{
						continue;
					}
					int value = s[0] == 1 ? stateValue("telecom/state_gsm.txt", "SIGNAL") : s[0] == 2 ? stateValue("telecom/state_bat.txt", "VOLTAGE") : atCount;
					byte[] record = new byte[9 + s[3]];
					record[0] = 0xAA;
					BitConverter.GetBytes((uint)(DateTime.Now - started).TotalMilliseconds).CopyTo(record, 1);
					record[5] = TRACE_TASK;
					record[6] = (byte)(s[0] << 3 | s[2]);
					record[7] = (byte)s[1];
					record[8] = (byte)s[3];
					Array.Copy(BitConverter.GetBytes(value), 0, record, 9, s[3]);
					line.Append(BitConverter.ToString(record).Replace("-", ""));
				}
			}
			if (line.Length > 8)
			{
				send(Encoding.ASCII.GetBytes("\r\n" + line + "\r\n"));
			}
		}

		/// <returns>the number of a property of a state object (NAME:number lines)</returns>
		int stateValue(string _object, string _property)
		{
			Match m = Regex.Match(Encoding.ASCII.GetString(objects[_object]), "^" + _property + ":(\\d+)", RegexOptions.Multiline);
			return m.Success ? int.Parse(m.Groups[1].Value) : 0;
		}
	}
}
