// Trace definitions of the stand-in device (stubs/device/src/cDeviceStandIn.Trace.cs), in the form of the Trace_ID.h a
// device's firmware comes with: its task, trace sources (groups), levels and events. Load it in the tracer with
// "Find file" (bin/DeviceStandIn.Trace_ID.h).
#define DBG_TSK_MAIN        1   // main task
#define DBG_GRP_GSM         1   // GSM module
#define DBG_GRP_POWER       2   // power supply
#define DBG_GRP_ATLINE      3   // AT command line
#define DBG_LEV_ERR_HI      0
#define DBG_LEV_ERR_LO      1
#define DBG_LEV_WRN_HI      2
#define DBG_LEV_WRN_LO      3
#define DBG_LEV_TRC_HI      4
#define DBG_LEV_TRC_LO      5
#define DBG_LEV_DEEP_TRC    6
#define DBG_LEV_LRG_DATA    7
#define DBG_EV_GSM_SIGNAL       DBG_GRP_GSM + DBG_LEV_TRC_HI, 1      // signal level (1 byte)
#define DBG_EV_POWER_VOLTAGE    DBG_GRP_POWER + DBG_LEV_TRC_HI, 1    // battery voltage in mV (2 bytes)
#define DBG_EV_ATLINE_COMMANDS  DBG_GRP_ATLINE + DBG_LEV_TRC_LO, 1   // AT commands taken (4 bytes)
