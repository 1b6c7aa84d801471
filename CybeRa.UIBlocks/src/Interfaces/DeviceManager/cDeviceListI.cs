/*
 * A list of devices that counts connected and online devices and can switch offline mode on every
 * device at once. Each member walks the whole list while holding Lock.
 */
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
    public class cDeviceListI : List<iDevice>
    {

        /// <summary>
        /// Public, so callers who change the list from other threads can take the same lock. List
        /// does not synchronize Add or Remove.
        /// </summary>
        public object Lock = new object();

        public int ConnectedCount
        {
            get
            {
                int connCnt = 0;
                lock (Lock)
                {
                    foreach (iDevice dev in this)
                    {
                        if (dev.Connected)
                        {
                            connCnt++;
                        }
                    }
                }

                return connCnt;
            }
        }

        public int OnlineCount
        {
            get
            {
                int onlineCnt = 0;
                lock (Lock)
                {
                    foreach (iDevice dev in this)
                    {
                        // Demo devices are not counted even when online. For example, three online
                        // devices where one is a demo give 2.
                        if ((dev.LineState == eLineState.ONLINE) && (!dev.IsDemoDevice))
                        {
                            onlineCnt++;
                        }
                    }
                }

                return onlineCnt;
            }
        }

        public bool OfflineModeDisabled
        {
            set
            {
                lock (Lock)
                {
                    foreach (iDevice dev in this)
                    {
                        dev.OfflineModeDisabled = value;
                    }
                }
            }
        }
    }
}
