/*
 * Manages the application-wide blocks inherited from cUIBlockManagerBase and keeps one
 * cUIBlockManagerDevice for each connected device. The constructor loads the application block
 * types as base blocks and stores the device block types for later per-device instantiation.
 * ChangeDeviceList reconciles the managers with a new device list by serial number, creating and
 * initialising managers for new serials and removing those whose serial is gone. It then sets
 * Ready and raises DeviceListChanged. Initialisation progress from each device manager is passed
 * on through InitializationProgress.
 */
using System;
using System.Collections;

using System.Windows.Forms;

using DevExpress.XtraTab;

using log4net;
using SOLRITOR.Utils;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;


namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockManagerApplication:cUIBlockManagerBase
    {
        private iApplicationFrameInterface applicationFrameInterface; //cAppHandler set this
        
        private cUIBlockTypeList deviceRelatedUIBlockTypes; //tu se jen ulozi typ, instance

        private cDeviceListI deviceList;



        //differs to: UIBlocks, no device related blocks
        private cUIBlockManagerDeviceList uiBlockManagerDeviceList = new cUIBlockManagerDeviceList();

        public cUIBlockManagerDeviceList DeviceListUIManagers
        {
            get
            {
                return uiBlockManagerDeviceList;
            }
        }



        public cUIBlockManagerApplication(string _dllDirectory, iApplicationFrameInterface _applicationFrameInterface)
            : base(cUIBlockManagerBase.GET_AVAILABLE_APPLICATION_BLOCKS(_dllDirectory),null)
        {
          applicationFrameInterface = _applicationFrameInterface;
          // Device block types are only stored here; each new device manager receives this list
          // and builds its own instances from it.
          deviceRelatedUIBlockTypes = cUIBlockManagerBase.GET_AVAILABLE_DEVICE_BLOCKS(_dllDirectory);  
        }


        // changes providing  
        private bool ready;

        /// <summary>
        /// False until the first ChangeDeviceList finishes, and true from then on, even when that
        /// list was empty.
        /// </summary>
        public bool Ready
        {
            get 
            {
              return ready;
            }
        }

        public event EventHandler DeviceListChanged;
        public event cUIBlockManagerDevice.dInitializationProgress InitializationProgress;

        /// <summary>
        /// Example: with managers for serials A and B and a new list A, C, a manager for C is
        /// created, B's manager is removed and A's is kept. Matching compares SerialNumber strings
        /// exactly.
        /// </summary>
        public void ChangeDeviceList(cDeviceListI _deviceList)
        {
          deviceList = _deviceList;

          //init new device managers
          bool _manAlreadyExists;
          cUIBlockManagerDevice _manager;
          foreach (iDevice _device in deviceList)
          {
            _manAlreadyExists = false;
            // The scan includes managers added earlier in this same call, so a second device
            // sharing a serial does not get a second manager.
            foreach (cUIBlockManagerDevice _mgr in this.uiBlockManagerDeviceList)
            {
              if (_mgr.Device.SerialNumber == _device.SerialNumber)
              {
                _manAlreadyExists = true;  // iblock was already instantiated
                break;
              }
            }

            if (!_manAlreadyExists)
            {
              // The manager shares the inherited application blocks, the static interface objects
              // and the frame interface with this class.
              _manager = new cUIBlockManagerDevice(deviceRelatedUIBlockTypes, _device,
                                                     this.uiBlocks, this.staticInterfaceObjects, applicationFrameInterface, log);
              // Subscribed before Initialize runs, so progress reported during initialisation
              // already reaches InitializationProgress listeners.
              _manager.InitializationProgress+=new cUIBlockManagerDevice.dInitializationProgress(manager_InitializationProgress);


            _manager.Initialize();
            this.uiBlockManagerDeviceList.Add(_manager); // provides sync to all uiblocks
            }
          }
          

          //free old device managers
          int i; bool _managerIsValid;
          // The loop walks backwards so that RemoveAt(i) cannot shift entries that have not been
          // checked yet.
          for (i = this.uiBlockManagerDeviceList.Count - 1; i >= 0; i--)
          {
            _managerIsValid = false;
            foreach (iDevice _device in deviceList)
            {
              if (uiBlockManagerDeviceList[i].Device.SerialNumber == _device.SerialNumber)
              {
                _managerIsValid = true; // device is still connected
                break;
              }
            }

            

            if (!_managerIsValid)
            {
              this.uiBlockManagerDeviceList.RemoveAt(i);
            }
          }

          // Set, and the event raised, only after both passes, so listeners see the list already
          // reconciled.
          ready = true;
          if (DeviceListChanged != null)
          {
            DeviceListChanged(this, EventArgs.Empty);
          }
        }



        /// <summary>
        /// Relays the same device, block name and action unchanged, and does nothing when no one is
        /// subscribed.
        /// </summary>
        void manager_InitializationProgress(iDevice _device, string _uiBlockName, cUIBlockManagerDevice.eInitializationAction _action)
        {
          if (InitializationProgress != null)
          {
            InitializationProgress(_device, _uiBlockName, _action);
          }
        }


        /// <summary>
        /// Returns application related iblocks (forms) 
        /// </summary>
        /// <returns></returns>
        public override iBlockInterface[] GetUIBlocks()
        {
          // Hashtable.Add throws on a duplicate or null block Name, and the returned order follows
          // hashtable enumeration rather than the order the base returned.
          Hashtable _ht = new Hashtable(); // key= uiblock.Name

          //application related blocks
          iBlockInterface[] _blocks = base.GetUIBlocks();
          foreach (iBlockInterface _block in _blocks)
          {
            _ht.Add(_block.Name, _block);
          }

          //convert hashtable to iblock array
          iBlockInterface[] _rblocks = new iBlockInterface[_ht.Values.Count];
          int i = 0;
          foreach (object _ib in _ht.Values)
          {
            _rblocks[i] = _ib as iBlockInterface;
            i++;
          }

          return _rblocks;
        }



        /// <summary>
        /// joinBlocks runs under uiBlocksLock; joinStaticObjects is called after the lock has been
        /// released.
        /// </summary>
        public void JoinBlocks()
        {
          lock (uiBlocksLock)
          {
            joinBlocks(uiBlocks);
          }


          //no locking, possible method calling
          joinStaticObjects();
        }


        /// <summary>
        /// Calls StopBlocks on each device manager in list order, taking no lock.
        /// </summary>
        public void StopDeviceBlocks()
        {
            foreach (cUIBlockManagerDevice _udm in uiBlockManagerDeviceList)
            {
                _udm.StopBlocks();
            }
        }




    }
}
