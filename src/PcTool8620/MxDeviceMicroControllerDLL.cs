/*
 * Binds the native ProgPreliminary function through P/Invoke, passing a COM port, a dialog flag, a
 * file name and an id.
 */
using System;
using System.Runtime.InteropServices;


namespace PcTool8620
{
    /// <summary>
    /// PcTool Interface to 00658519_000000_KONF_PRG.dll
    /// </summary>
    class MxDeviceMicroControllerDLL
    {
        [DllImport("00658519_000000_KONF_PRG.dll", EntryPoint="ProgPreliminary")]
        public static extern UInt16 ProgPreliminary(UInt16 ComPort, UInt16 WithProgressDialog, string FileName, UInt32 IdNr);
	}
}
