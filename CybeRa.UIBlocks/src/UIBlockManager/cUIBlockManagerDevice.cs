/*
 * Per-device block manager that ties the block lifecycle to device events. On connect, or through
 * Initialize when the device is already connected, it loads, joins and starts blocks, then removes
 * those not ready. It reports LOADING, JOINING, STARTING_BLOCK for each block, and FINISHED. On
 * disconnect it stops and clears the blocks. When the line goes ONLINE with a changed protocol it
 * rebuilds everything; otherwise it only rejoins the communication library.
 */
using System.Collections;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;

namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockManagerDevice : cUIBlockManagerBase
	{
	    public delegate void dInitializationProgress(iDevice _device, string _uiBlockName, eInitializationAction _action);
		public event dInitializationProgress InitializationProgress;

		public enum eInitializationAction
		{
			LOADING,
			JOINING,
			STARTING_BLOCK,
			FINISHED
		}

	    /// <summary>
	    /// Stops the connect event from rerunning setup. It is cleared on disconnect. The
	    /// protocol-change path rebuilds without checking it.
	    /// </summary>
	    private bool initialized = false;
		private iApplicationFrameInterface applicationFrameInterface;
		private iDevice device;
		public iDevice Device
		{
			get
			{
				return device;
			}
		}
		private object tag;
		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}


		public cUIBlockManagerDevice(
		      cUIBlockTypeList _uiBlockTypes
			, iDevice _device
			, cUIBlockReflectionList _appBlockList
			, ArrayList _staticInterfaceObjects
			, iApplicationFrameInterface _applicationFrameInterface
			, iLogInterface _log
		) : base(_uiBlockTypes, _log)
		{
			applicationFrameInterface = _applicationFrameInterface;
			device = _device;

			// Static objects and every application block instance are registered before any device
			// event can trigger loading.
			foreach (object obj in _staticInterfaceObjects)
			{
				AddStaticInterfaceObject(obj);
			}

			foreach ( cUIBlockReflection ui_block_desc in _appBlockList)
			{
				AddStaticInterfaceObject(ui_block_desc.Instance);
			}

			device.DeviceConnected += new dDeviceConnected(device_DeviceConnected);
			device.DeviceDisconnected += new dDeviceDisconnected(device_DeviceDisconnected);
			device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);
		}

	    public override void StartBlocks()
	    {
            lock(uiBlocksLock)
			{
				// Only ready blocks that have not started are started, so repeated calls do not
				// restart anything. Progress handlers run while uiBlocksLock is held.
				foreach (cUIBlockReflection block_reflection in uiBlocks)
				{
					if (block_reflection.Instance.Ready && !block_reflection.Started)
					{
						onInicitalizationProgress(device, block_reflection.Instance.Name, eInitializationAction.STARTING_BLOCK);
						block_reflection.Instance.Start();
						block_reflection.Started = true;
					}
				}
			}
	    }

	    private void onInicitalizationProgress(iDevice _device, string _uiBlockName, eInitializationAction _action)
		{
            // The event is null when nothing has subscribed.
            if (InitializationProgress != null)
            {
                InitializationProgress(_device, _uiBlockName, _action);
            }
		}

		private void device_DeviceConnected(object _sender, cDeviceEventArgs _e)
		{
            if (!initialized)
            {
			    deviceConnectInicialization();
            }
		}

		private void deviceConnectInicialization()
		{
			// After start, RemoveNotReadyBlocks drops the blocks StartBlocks skipped. initialized
			// is set only at the end, so if a step throws it stays false and the next connect
			// tries again.
			onInicitalizationProgress(device, "", eInitializationAction.LOADING);
			LoadBlocks();
			onInicitalizationProgress(device, "", eInitializationAction.JOINING);
			JoinBlocks();
			StartBlocks();

            RemoveNotReadyBlocks();

			onInicitalizationProgress(device, "", eInitializationAction.FINISHED);
            initialized = true;
		}

        private void deviceDisconnectedOperations()
        {
            // Blocks are stopped before the list is cleared under the lock.
            StopBlocks();

            lock (uiBlocksLock)
            {
                uiBlocks.Clear();
            }

            initialized = false;
        }

		private void device_DeviceDisconnected(object _sender, cDeviceEventArgs _e)
		{
            deviceDisconnectedOperations();
		}

		/// <summary>
		/// After the base configuration, device blocks receive this manager's device and window
		/// blocks receive the frame interface. A block that implements both gets both.
		/// </summary>
		internal override void configureBlock(cUIBlockReflection _block)
		{
			base.configureBlock(_block);

			if (_block.Instance is iDeviceBlockInterface)
			{
				(_block.Instance as iDeviceBlockInterface).SetDevice(Device);
			}

            if (_block.Instance is iWindowInterface)
            {
                (_block.Instance as iWindowInterface).SetApplicationFrameInterface(applicationFrameInterface);
            }
		}

        /// <summary>
        /// Handles a device that is already connected when this is called. It does not check
        /// initialized, so calling it after a connect event has run setup runs setup again.
        /// </summary>
        public void Initialize()
        {
            if (device.Connected)
            {
                deviceConnectInicialization();
            }
        }

        /// <summary>
        /// Order: blocks are joined with each other, then with the static objects, then with the
        /// device's communication library.
        /// </summary>
        public void JoinBlocks()
        {
            joinBlocks(uiBlocks);

            joinStaticObjects();

            joinObject(device.CommunicationLibrary);
        }

        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // Line states other than ONLINE are ignored.
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                if (_e.Device.CommunicationProtocolChanged)
                {
                    // A changed protocol triggers a full rebuild: stop, clear, then the whole
                    // connect setup again.
                    StopBlocks();
                    Clear();

                    deviceConnectInicialization();
                }
                else
                {
                    // With the same protocol the running blocks stay as they are, and only the
                    // communication library is joined again.
                    joinObject(device.CommunicationLibrary);
                }
            }
        }
	}
}
