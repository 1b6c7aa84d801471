/*
 * Declares the delegate types that the device-state forms and their blocks use for callbacks
 * carrying a string, bool, SMS-support value, data table, refresh event or nothing.
 */
using System;
using System.Data;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.DeviceState.Forms
{
    public delegate void dStringParam(string str);
}

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public delegate void RefreshBlockHandler(Object sender, RefreshBlockEventArg e);

    public delegate void dStringParam(string aText);

    public delegate void dBoolParam(bool aParam);

    public delegate void deSMSSupportParam(cVPairedHFDevice.eSMSSupport aParam);

    public delegate void dDataTableParam(System.Data.DataTable aParam);

    public delegate void dNoParam();
}
