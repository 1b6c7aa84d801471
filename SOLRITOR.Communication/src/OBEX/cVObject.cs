using System;
using System.IO;

using SOLRITOR.Utils;

namespace SOLRITOR.Communication.OBEX
{
    /// <summary>
    /// VCARD or VCALENDAR date and time parser and formater.
    /// </summary>
    public class cVDateTime
    {
        public static DateTime ParseDateTime(string _source)
        {
            // format: 20070510T141500
            if (_source.Length < 14)
                return DateTime.MinValue;

            try
            {
                // A 'T' at character 8 is skipped, so the hour starts at offset 9 (e.g. "20070510T141500");
                // without it (as CreateVDateTimeString writes) the hour starts at offset 8.
                int separator = (_source[8] == 'T') ? 1 : 0;
                return new DateTime(Convert.ToInt32(_source.Substring(0, 4)),
                                    Convert.ToInt32(_source.Substring(4, 2)),
                                    Convert.ToInt32(_source.Substring(6, 2)),
                                    Convert.ToInt32(_source.Substring(8 + separator, 2)),
                                    Convert.ToInt32(_source.Substring(10 + separator, 2)),
                                    Convert.ToInt32(_source.Substring(12 + separator, 2)));
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static string CreateVDateTimeString(DateTime _source)
        {
            // The output has no 'T' separator; ParseDateTime reads it back as well.
            return _source.ToString("yyyyMMddHHmmss");
        }
    }

    /// <summary>
    /// OBJ data item describing battery state.
    /// </summary>
    public class cVBatery : cVBase
    {
        /// <summary>
        /// Flags describing battery state
        /// </summary>
        [Flags]
        public enum eBatteryStateFlags
        {
            BSF_CAPACITY_SUPPORTED = 1,
            BSF_VOLTAGE_SUPPORTED = 2,
            BSF_TEMPERATURE_SUPPORTED = 4,
            BSF_ADAPTER_SUPPORTED = 8,
            BSF_CHARGER_SUPPORTED = 16,
            // names SOLRITOR.Devices.GDP04 and CybeRa.UIBlocks.DeviceState use
            BATTERY_PRESENT_UNKNOWN = 0, STM32_NONE = 0, BP_BATTERYSTATE_VALIDITY_ADAPTERPLUGGED = BSF_ADAPTER_SUPPORTED,
            BP_BATTERYSTATE_VALIDITY_BATTERYCAPACITY = BSF_CAPACITY_SUPPORTED
        }

        int capacity;
        double voltage;
        bool adapter;
        bool charging;
        /// <summary>
        /// 255 sets every flag, so every measurement counts as supported until an SFLAGS line
        /// overrides it.
        /// </summary>
        eBatteryStateFlags batteryStateFlags = (eBatteryStateFlags)255;

        /// <summary>
        /// Creates an instance of cVBatery. Used for testing and can be used for factory check during production.
        /// </summary>
        public cVBatery(int _capacity, double _voltage, bool _adapter, bool _charging)
        {
            capacity = _capacity;
            voltage = _voltage;
            adapter = _adapter;
            charging = _charging;
        }

        /// <summary>
        /// Intended for internal use by cVBatery only.
        /// </summary>
        public cVBatery(StreamReader _reader, bool _beginConsumed)
            : base(_reader, _beginConsumed)
        {
            string strLine;
            while ((strLine = _reader.ReadLine()) != null)
            {
                cVPropertyParser parser = new cVPropertyParser(strLine);
                if (parser.Name == "END" && parser.Value == this.NAME)
                    return;

                switch (parser.Name)
                {
                    case "CAPACITY":
                        try
                        {
                            capacity = Convert.ToInt32(parser.Value);
                        }
                        catch
                        {
                            capacity = 0;
                        }
                        break;
                    case "VOLTAGE":
                        try
                        {
                            // The value arrives in millivolts and is stored in volts. For example,
                            // 4150 becomes 4.15.
                            voltage = Convert.ToDouble(parser.Value) / 1000.0;
                        }
                        catch
                        {
                            voltage = 0.0;
                        }
                        break;
                    case "ADAPTER":
                        try
                        {
                            adapter = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            adapter = false;
                        }
                        break;
                    case "CHARGER":
                        try
                        {
                            charging = Convert.ToInt32(parser.Value) > 0;
                        }
                        catch
                        {
                            charging = false;
                        }
                        break;
                    case "SFLAGS":
                        batteryStateFlags = (eBatteryStateFlags)Convert.ToInt32(parser.Value);
                        break;
                }
            }
        }

        protected override string NAME
        {
            get { return "VBATERYSTATE"; }
        }

        public eBatteryStateFlags BatteryStateFlags
        {
            get { return batteryStateFlags; }
        }

        /// <summary>
        /// Gets battery capacity. -1 indicates there is no battery inserted.
        /// </summary>
        public int Capacity
        {
            get { return capacity; }
        }

        /// <summary>
        /// Gets battery voltage.
        /// </summary>
        public double Voltage
        {
            get { return voltage; }
        }

        /// <summary>
        /// Gets flag whatever adapter is connected and the power is supplied from adapter.
        /// </summary>
        public bool Adapter
        {
            get { return adapter; }
        }

        /// <summary>
        /// Gets flag whatever charging is enabled. Does not indicate current charging datagram.
        /// </summary>
        public bool Charging
        {
            get { return charging; }
        }

        /// <summary>
        /// Conversion ToString()
        /// </summary>
        public override string ToString()
        {
            return String.Format("capacity {0}, voltage {1}, adapter {2}, charging {3}", capacity, voltage, adapter, charging);
        }

        /// <summary>
        /// Create instanse from stream, if error parsing occurs return null instead of setting bad fields
        /// </summary>
        public static cVBatery GetVBateryStateFromStream(StreamReader _reader)
        {
            try
            {
                return new cVBatery(_reader, false);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
