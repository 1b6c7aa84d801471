// Default trace definitions: the trace levels of eTraceLevel
#define DBG_LEV_ERR_HI      0
#define DBG_LEV_ERR_LO      1
#define DBG_LEV_WRN_HI      2
#define DBG_LEV_WRN_LO      3
#define DBG_LEV_TRC_HI      4
#define DBG_LEV_TRC_LO      5
#define DBG_LEV_DEEP_TRC    6
#define DBG_LEV_LRG_DATA    7
