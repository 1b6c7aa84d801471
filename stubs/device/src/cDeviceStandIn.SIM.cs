// Stand-in for the SIM card's fixed-dialling numbers and PIN2 in the GSM module of a stand-in device (part of
// cDeviceStandIn): the "FD" phone book (simBooks) is read freely and written (AT+CPBW) only while a PIN2 entered
// with AT+CPIN2 holds (300 s, as the Siemens modules SOLRITOR.Communication cATClientSiemens speaks to; otherwise +CME ERROR: 17, SIM
// PIN2 required); AT+CLCK="FD" switches fixed dialling on or off with the PIN2 and tells its state; a wrong PIN2 is
// refused with +CME ERROR: 16 (incorrect password) and uses up one of three tries, after which the PUK2 is asked
// for (+CME ERROR: 18) and AT+CPIN2=PUK2,new PIN2 sets a new one. The tries left are told by AT^SPIC (SOLRITOR.Devices.GDP04 GDP-04
// drivers) and AT+CPINC (GDP-04i drivers). Written from SOLRITOR.Devices.GDP04's cGDP04DriverJM41807 and SOLRITOR.Communication's cATClientSiemens.
using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		const int PIN2_TRIES = 3, PUK2_TRIES = 10, PIN2_HOLDS_SECONDS = 300;
		string pin2 = "5678", puk2 = "87654321";
		int pin2Tries = PIN2_TRIES, puk2Tries = PUK2_TRIES;
		bool fixedDialling;
		// when the PIN2 entered stops holding; whether the module asked for PIN2 (AT^SPIC? then tells its tries)
		DateTime pin2Until = DateTime.MinValue;
		bool pin2Asked;

		/// <summary>
		/// The answer to a PIN2 or fixed-dialling command (its data lines and result); false for any other command.
		/// </summary>
		bool simAnswer(string _c, List<string> _a, List<string> _lines, ref string _result)
		{
			if (_c.StartsWith("AT+CPIN2="))
			{
				_result = enterPin2(_a);
			}
			else if (_c.StartsWith("AT+CLCK=") && _a.Count >= 2 && _a[0].ToUpper() == "FD")
			{
				if (_a[1] == "2") _lines.Add("+CLCK: " + (fixedDialling ? 1 : 0));
				else if ((_result = checkPin2(_a.Count > 2 ? _a[2] : "")) == "OK")
				{
					fixedDialling = _a[1] == "1";
					print("  fixed dialling " + (fixedDialling ? "on" : "off"));
				}
			}
			else if (_c.StartsWith("AT+CPBW=") && simBook == "FD" && DateTime.Now >= pin2Until)
			{
				pin2Asked = true;
				_result = pin2Tries == 0 ? "+CME ERROR: 18" : "+CME ERROR: 17";
				print("  SIM phone book FD: " + (pin2Tries == 0 ? "PUK2" : "PIN2") + " required");
			}
			else if (_c == "AT^SPIC?" && pin2Asked) _lines.Add("^SPIC: " + (pin2Tries == 0 ? "SIM PUK2" : "SIM PIN2"));
			else if (_c == "AT^SPIC=\"PS\"") _lines.Add("^SPIC: " + (pin2Tries == 0 ? puk2Tries : pin2Tries));
			else if (_c == "AT+CPINC") _lines.Add("+CPINC: 3," + pin2Tries + ",10," + puk2Tries);
			else return false;
			return true;
		}

		/// <summary>
		/// AT+CPIN2=PIN2 or AT+CPIN2=PUK2,new PIN2.
		/// </summary>
		string enterPin2(List<string> _a)
		{
			if (_a.Count == 2)
			{
				if (puk2Tries == 0 || _a[0] != puk2)
				{
					if (puk2Tries > 0) puk2Tries--;
					print("  wrong PUK2, " + puk2Tries + " tries left");
					return "+CME ERROR: 16";
				}
				pin2 = _a[1];
				pin2Tries = PIN2_TRIES;
				puk2Tries = PUK2_TRIES;
				print("  PUK2 entered, new PIN2 set");
				return pin2Entered();
			}
			return checkPin2(_a.Count > 0 ? _a[0] : "");
		}

		/// <summary>
		/// A PIN2 given with a command: OK (and it holds), or refused (one try fewer; none left: the PUK2 is asked for).
		/// </summary>
		string checkPin2(string _pin2)
		{
			if (pin2Tries == 0)
			{
				pin2Asked = true;
				return "+CME ERROR: 18";
			}
			if (_pin2 != pin2)
			{
				pin2Tries--;
				pin2Asked = true;
				print("  wrong PIN2, " + pin2Tries + " tries left");
				return "+CME ERROR: 16";
			}
			pin2Tries = PIN2_TRIES;
			return pin2Entered();
		}

		string pin2Entered()
		{
			pin2Asked = false;
			pin2Until = DateTime.Now.AddSeconds(PIN2_HOLDS_SECONDS);
			print("  PIN2 entered");
			return "OK";
		}
	}
}
