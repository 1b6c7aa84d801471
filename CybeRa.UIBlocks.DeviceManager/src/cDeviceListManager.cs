using System;
using System.Collections.Generic;
using System.Threading;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.IO.USBIOPort;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.DeviceManager
{
	internal class cBootloaderList : List<iSolriTorPortInfo>
	{
		public cBootloaderList():base()
		{
		}
	}

	public delegate void dDeviceListChanged(object _sender, cDeviceListChangedEventArgs _e);
	public delegate void dDeviceRequest(object _sender, cDeviceRequestEventArgs _e);

	/// <summary>
	/// Device list management class.
	/// </summary>
	public class cDeviceListManager
	{
		private cPNPEventHandler pnpEventHandler;
		private bool enabled = true;
		//threads
		bool restart_CheckDeviceList;
		Thread checkDeviceListThread;
		object createCheckDeviceListThreadLock = new object();//used for lock of checkDeviceList start and restart
		//lock
		object checkDevicesLock = new object();//used for lock of checkDevices method
		//
		bool devicesForceRefresh;
		//
		iLogInterface log;
		cDeviceList deviceList;
		cBootloaderList bootloaderList;
		EventHandler checkDevicesHander;
		//events
		public event dDeviceCreated NewDeviceCreated;
		public event dDeviceListChanged DeviceListChanged;
		public event dBootloaderConnected BootloaderConnected;
		public event cDevice.dAuthorizationRequested AuthorizationRequested;
		public event dAuthorizationSucceeded AuthorizationSucceeded;

		public cDeviceListManager(string _connectionString, string _databaseFilePath, iLogInterface _logWriter)
		{
			log = _logWriter;
			//create list and add new device event handler
			deviceList = new cDeviceList(_connectionString, _databaseFilePath, _logWriter);
			deviceList.AuthorizationRequested += new cDevice.dAuthorizationRequested(deviceList_AuthorizationRequest);
			deviceList.AuthorizationSucceeded += new dAuthorizationSucceeded(deviceList_AuthorizationSucceeded);
			deviceList.NewDeviceCreated += new dDeviceCreated(deviceList_NewDeviceCreated);
			pnpEventHandler = new cPNPEventHandler();
			pnpEventHandler.DeviceArrival += new EventHandler(pnpEventHandler_DeviceListChange);
			pnpEventHandler.DeviceRemoveComplete += new EventHandler(pnpEventHandler_DeviceListChange);
			pnpEventHandler.DeviceNodesChanged += new EventHandler(pnpEventHandler_DeviceListChange);
			pnpEventHandler.DeviceChange += new cPNPEventHandler.dDeviceChange(pnpEventHandler_DeviceChange);
		}

		private void pnpEventHandler_DeviceChange(cPNPEventHandler.eDBT _eventCode)
		{
			log.Write(string.Format("Device list changed, received code = {0} ({1})", _eventCode, (uint)_eventCode), eLogLevel.INFO);
		}

		//wrapper for cDevice.cAuthorizationRequested
		void deviceList_AuthorizationSucceeded(iDevice _device, string _password)
		{
			if (AuthorizationSucceeded != null)
			{
				AuthorizationSucceeded(_device, _password);
			}
		}
		
		//wrapper for cDevice.cAuthorizationRequested
		bool deviceList_AuthorizationRequest(cDevice _device, bool _enableAuthorizationAutomatic, bool _previousAuthorizationFailed, out string _password)
		{
			if (AuthorizationRequested != null)
			{
				return AuthorizationRequested(_device, _enableAuthorizationAutomatic, _previousAuthorizationFailed, out _password);
			}
			else
			{
				_password = "";
				return false;
			}
		}

		//wrapper for cDeviceList cDeviceCreated event
		void deviceList_NewDeviceCreated(object _sender, cDeviceEventArgs _e)
		{
			if (NewDeviceCreated != null)
			{
				NewDeviceCreated(_sender, _e);
			}
		}

		/// <summary>
		/// Enumeration of CybeRa ports and comparison with current device list. 
		/// </summary>
		private void checkDeviceListMain()
		{
			// Runs on its own thread; an abort from stopCheckDeviceList is caught and reset so it
			// ends quietly.
			try
			{
				if(!enabled)
				{
					return;
				}
				// Gives the ports of a just-attached device time to appear before enumeration.
				Thread.Sleep(500);	//wait some time to detect all comports
				iSolriTorPortInfo[] bootloaders = enumBootloaders();
				cBootloaderList newBootloaderList = new cBootloaderList();
				//
				foreach (iSolriTorPortInfo bootloader in bootloaders)
				{
					// Bootloaders are matched by DevicePath; only paths absent from the previous
					// scan raise BootloaderConnected, and the list is then replaced so removed
					// ones are forgotten.
					if(!existInBootloaderList(bootloader))
					{
						onBootloaderConnected(bootloader);
					}
					newBootloaderList.Add(bootloader);
				}
				bootloaderList = newBootloaderList;
				//
				int tryCount = 0;
				bool newDeviceConnected;
				do
				{
					iSolriTorPortInfo[] deviceInfos = enumPorts();
					// Without a port change or a forced refresh the event is still raised with no
					// new device, and nothing is saved or updated.
					if (!deviceList.RefreshRequired(deviceInfos) && !devicesForceRefresh)
					{
						onDeviceListChanged(deviceList, false);
						if (restart_CheckDeviceList)
						{
							lock (createCheckDeviceListThreadLock)
							{
								restart_CheckDeviceList = false;
								checkDeviceListThread = new Thread(checkDeviceListMain);
								checkDeviceListThread.Start();
							}
						}
						return;
					}
					System.Diagnostics.Trace.WriteLine("device list changed");
					// The force flag is cleared before the update so only one pass is forced per
					// request.
					devicesForceRefresh = false;
					//device list changed - save changes in db
					deviceList.SaveDeviceList();
					//refresh list
					cDeviceList.eUpdateDeviceListResult updateResult = deviceList.UpdateDeviceList(deviceInfos, out newDeviceConnected);
					// A COM_RESET_PERFORMED result retries with a fresh enumeration, up to 3 attempts
					// in total.
					if (updateResult != cDeviceList.eUpdateDeviceListResult.COM_RESET_PERFORMED)
					{
						break;
					}
					tryCount++;
				} while (tryCount < 3);
				deviceList.SaveDeviceList();
				onDeviceListChanged(deviceList, newDeviceConnected);
				//restart was requested while the thread was running -> create new one
				if (restart_CheckDeviceList && tryCount < 3)
				{
					lock (createCheckDeviceListThreadLock)
					{
						restart_CheckDeviceList = false;
						checkDeviceListThread = new Thread(checkDeviceListMain);
						checkDeviceListThread.Start();
					}
				}
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
			}
		}

		/// <summary>
		/// Only one check thread runs at a time; a request while it runs just sets the restart flag
		/// for the running thread to pick up.
		/// </summary>
		private void startCheckDeviceList()
		{
			lock (createCheckDeviceListThreadLock)
			{
				if (checkDeviceListThread == null || checkDeviceListThread.ThreadState == ThreadState.Stopped)
				{
					checkDeviceListThread = new Thread(checkDeviceListMain);
					checkDeviceListThread.Start();
				}
				else
				{
					restart_CheckDeviceList = true;
				}
			}
		}

		private void stopCheckDeviceList()
		{
			lock (createCheckDeviceListThreadLock)
			{
				// Any live thread is aborted, including one asleep in the 500 ms wait.
				if (checkDeviceListThread != null && checkDeviceListThread.IsAlive)
				{
					checkDeviceListThread.Abort();
					checkDeviceListThread.Join();
				}
			}
		}

		/// <summary>
		/// Wrapper for USB bootoader interface enumeration functions.
		/// </summary>
		/// <returns></returns>
		private iSolriTorPortInfo[] enumBootloaders()
		{
			cSolriTorPortInfoList bootloaders = new cSolriTorPortInfoList();
			bootloaders.AddRange(cCybeRaSerialPortInfo.EnumCybeRaPorts(eDeviceProtocol.BOOTLOADER_PROTOCOL));		//uart
			bootloaders.AddRange(cCybeRaUSBIOPortInfo.EnumCybeRaDevices(eDeviceProtocol.BOOTLOADER_PROTOCOL));	//bootloaders
			return bootloaders.ToArray();
		}

		/// <summary>
		/// Enumeration of serial and USBIO ports, USBIO ports which cannot be opened are skipped.
		/// </summary>
		/// <returns></returns>
		internal static iSolriTorPortInfo[] ENUM_PORTS(iLogInterface _log)
		{
			// Serial ports are taken as enumerated; USBIO devices are added only if a test open
			// succeeds, and failures are logged when a log is given.
			iSolriTorPortInfo[] cybeRaDeviceInfos = cCybeRaSerialPortInfo.EnumCybeRaPorts(eDeviceProtocol.JABLOSUITE_PROTOCOL);		//uart
			iSolriTorPortInfo[] USBIODeviceInfos = cCybeRaUSBIOPortInfo.EnumCybeRaDevices(eDeviceProtocol.JABLOSUITE_PROTOCOL);			//USBIO
			cSolriTorPortInfoList comPorts = new cSolriTorPortInfoList();
			comPorts.AddRange(cybeRaDeviceInfos);
			//filter USBIO ports, USB other devices which was not opened are filtered
			foreach (iSolriTorPortInfo item in USBIODeviceInfos)
			{
				cUSBIOSerialPort testUSBIOPort = new cUSBIOSerialPort();
				testUSBIOPort.Initialize(item);
				if (testUSBIOPort.Test())
				{
					comPorts.Add(item);
				}
				else
				{
					if (_log != null)
					{
						_log.Write(string.Format("{0} - port test failed, unable to open the port",item.DevicePath), eLogLevel.WARNING);
					}
				}
			}
			return comPorts.ToArray();
		}

		/// <summary>
		/// Wrapper for all ports enumeration functions
		/// </summary>
		/// <returns></returns>
		private iSolriTorPortInfo[] enumPorts()
		{
			return ENUM_PORTS(log);
		}

		void pnpEventHandler_DeviceListChange(object sender, EventArgs e)
		{
			if (!enabled)
			{
				return;
			}
			// Serializes PnP notifications, which can arrive together, before a check thread is
			// started or flagged for restart.
			lock (checkDevicesLock)
			{
				onCheckDevices(null);
			}
		}

		bool existInBootloaderList(iSolriTorPortInfo _bootloader)
		{
			if(bootloaderList == null)
			{
				return false;
			}
			foreach (iSolriTorPortInfo item in bootloaderList)
			{
				if (item.DevicePath == _bootloader.DevicePath)
				{
					return true;
				}
			}
			return false;
		}

		private void onCheckDevices(object state)
		{
			startCheckDeviceList();
		}

		private void onDeviceListChanged(cDeviceList _deviceList, bool _newDeviceConnected)
		{
			if (DeviceListChanged != null)
			{
				DeviceListChanged(this, new cDeviceListChangedEventArgs(_deviceList, _newDeviceConnected));
			}
		}

		private void onBootloaderConnected(iSolriTorPortInfo _bootloader)
		{
			if (BootloaderConnected != null)
			{
				BootloaderConnected(_bootloader);
			}
		}

		#region class props
		/// <summary>
		/// If true, register PnP events and device list is refreshed automatically. Device list refresh can be 
		/// also invoke manually by the method ForceRefresh(). 
		/// All registered events are invoked.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				// PnP registration follows the flag so a disabled manager receives no device
				// events; checks already running also return early.
				if (value)
				{
					pnpEventHandler.RegisterPNPEvents();
				}
				else
				{
					pnpEventHandler.UnregisterPNPEvents();
				}
				enabled = value;
			}
		}

		/// <summary>
		/// Actual device list.
		/// </summary>
		public cDeviceList DeviceList
		{
			get
			{
				return deviceList;
			}
		}
		#endregion

		/// <summary>
		/// Method for initialization of device list table in the database.
		/// </summary>
		public bool InicializeDeviceList()
		{
			return deviceList.LoadDataTable2DeviceList();
		}

		/// <summary>
		/// Method for enablinf PnP events
		/// </summary>
		public	void Start()
		{
			// The first check after Start always saves and updates the list even if the ports
			// match it.
			devicesForceRefresh = true;
			Enabled = true;
			// Runs the first check at once instead of waiting for a PnP event.
			pnpEventHandler_DeviceListChange(null, EventArgs.Empty);
		}

		/// <summary>
		/// Method for disabling PnP events
		/// </summary>
		public	void Stop()
		{
			Enabled = false;
			// Events are unregistered first so no new check thread is started while the running
			// one is stopped.
			stopCheckDeviceList();
		}

		/// <summary>
		/// Method for disconnections all devices in the deviceList. Used before database close.
		/// </summary>
		public void DisconnectAllDevices()
		{
			// Holds the list lock so the list cannot change while every device is disconnected.
			lock(deviceList.Lock)
			{
				foreach (cDevice device in deviceList)
				{
					device.Disconnect();
				}
			}
		}

		/// <summary>
		/// Method for saving device list to database.
		/// </summary>
		public void SaveDeviceList()
		{
			deviceList.SaveDeviceList();
		}

		public void ForceRefresh()
		{
			// Set before the check so it refreshes even when the enumerated ports match the
			// current list.
			devicesForceRefresh = true;
			pnpEventHandler_DeviceListChange(null, EventArgs.Empty);
		}

		public void Clear()
		{
			deviceList.Clear();
			// The next check then rebuilds the emptied list from the ports even if they did not
			// change.
			devicesForceRefresh = true;
			onDeviceListChanged(deviceList, false);
		}
	}
}
