using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using SYRAVIO.Comm;

namespace PcTool8620
{
    /// <summary>
    /// Not CLS-compliant because the public API exposes ushort (SessionID). Wraps one SuperCOM
    /// channel and owns a receive thread that parses framed responses, matches them by TAN to the
    /// single pending command, and resends on NAK, corruption or timeout.
    /// </summary>
    [CLSCompliant(false)]
    public class SuperComEx : SuperCom, IDisposable
    {
        private bool m_bConnected;      // flag indicating if a connection is established

        private CommType m_eCommType = CommType.None;
        private ushort m_nSessionID = 0;
        private int m_nChannelID = -1;
        private int m_nTimeout = 10000; // this is deliberately set so high to be sure the "connection timeout"-message always comes first
        private bool m_bIgnoreTransferErrors = false;
        private int m_nMaxNumberOfCommandRetries = 3;

        private SDeviceInfo m_deviceInfo;

        private bool m_bThreadRunning = false; // used to terminate the CollectResponse thread etc. (don't confuse with the thread's isAlive() flag!)
        private bool m_bIsDisposed = false;    // flag for destructor

        private TRS232PARAM m_rs232Param = new TRS232PARAM(); // local variable for performance (no alloc each time ComGetSetConfig(...) is called)

        private EventOnConnect m_SuperComEventOnConnect;
        private EventOnComm m_SuperComEventOnComm;

        private List<byte> m_vIncomingBytes = new List<byte>(5000); // buffer to add proceeding responses. This buffer only grows (not shrinks) while processing a response.
        private Thread      m_thCmdResponseThread = null;           // thread collecting the response
        private static bool m_bFirstInstance = true;  // flag indicating if this is the first instance of this class

        /// <summary>
        /// Indexed by SuperCOM channel id and shared by all instances. A slot holds the instance
        /// owning that channel and is freed in Dispose, so at most 256 channels can be open at
        /// once.
        /// </summary>
        private static SuperComEx[] m_vComID = new SuperComEx[256];

        private object thisLock = new object();
        private Random m_randNum = new Random();

        // delegate used for onReceive event
        public delegate void ReceiveRawHandler(Object SComExObject, byte [] what);
        public ReceiveRawHandler m_OnReceiveRaw = null;

        // delegate used for onAfterSendCommand event
        public delegate void SendCommandHandler(Command cmd);
        public SendCommandHandler m_OnAfterSendCommand = null;

        // delegate used for NAKCommand event
        public delegate void NAKHandler(Command cmd, EResendCause eReason);
        public NAKHandler m_OnNAK = null;

        private Command m_cmdLastSent;              // last command which was sent.
        private CommandHandler m_cmdHandler;        // user-supplied CommandHandler class which implements the command specific behaviour.

        private bool m_bDoSyncWaitingLoop = false;  // flag set,  while a synchronous command is waiting for a response
        private string[] m_vFile;                   // string buffer for the download file
        private bool m_bCancel = false;             // cancel flag
        private StringWriter m_stUpfile;            // stream buffer for the upload file

        // local traffic debugging information
        public SDebugInfo DebugInfo;

        /// <summary>
        /// Wrapper function for SuperCOM DLL function to activate a com port prior to init sio etc...
        /// </summary>
        /// <param name="sComName"></param>
        [DllImport("SUPERCOM.DLL", EntryPoint = "ComSetCOMName", ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        protected static extern void ComSetComName(string sComName);

        #region public interface

        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="cmdHandler">An instance of a class which derives CommandHandler.</param>
        public SuperComEx(CommandHandler cmdHandler)
        {
            System.Diagnostics.Debug.Assert(cmdHandler != null);
            m_cmdHandler        = cmdHandler;
            m_bConnected        = false;
            m_cmdLastSent       = null;

            // The shared table is cleared only when the first instance is built.
            if (m_bFirstInstance)
            {
                m_bFirstInstance = false;
                for (int i = 0; i < m_vComID.Length; ++i)
                    m_vComID[i] = null;
            }
        }

        /// <summary>
        /// Initializes the serial port and tries to establish a connection to a server.
        /// </summary>
        /// <param name="sComPort">Name of the serial COM port. e.g. "COM1".</param>
        /// <param name="baud">Baudrate in [bps]. e.g. 38400.</param>
        /// <param name="parity">Parity. e.g. Parity.NONE.</param>
        /// <param name="stop">Stopbits. e.g. StopBits.ONE.</param>
        /// <param name="flow">Handshaking. e.g. Handshaking.NONE.</param>
        /// <returns>The channel id. This is sufficient to access the serial port.</returns>
        public int InitSerial(string sComPort, int baud, Parity parity, StopBits stop, Handshaking flow)
        {
            m_bConnected = false;

            // find an unused channel id
            int nChannelID = GetUnusedChannelID();

            m_rs232Param.wFlags = 256;
            m_rs232Param.ComType = 0;

            // The port name is set before the presence check and ComInit so that both address
            // sComPort.
            ComGetSetConfig(nChannelID, ref m_rs232Param);
            ComSetComName(sComPort);

            // check com port
            switch (ComPortPresent(nChannelID))
            {
            // Results other than 0 and 2 fall through and are treated as present.
            case 0:
                throw new CommException(ECommlibErrors.COM_PORT_NOT_PRESENT, string.Format("Com port \"{0}\" is not present.", sComPort));
            case 1:
                // ok
                break;
            case 2:
                throw new CommException(ECommlibErrors.COM_PORT_BUSY, string.Format("COM port \"{0}\" is present but busy.", sComPort));
            }

            // init connection
            SYRAVIO.Comm.SuperCom.ComInit(nChannelID);
            SYRAVIO.Comm.SuperCom.ComSetState(nChannelID, baud, 8, (byte)parity, (byte)stop, (byte)flow);
            // A direct serial link counts as connected at once, so CollectResponse starts reading
            // immediately.
            m_bConnected = true;

            // Both event objects are kept in fields so they stay reachable as long as this
            // instance.
            m_SuperComEventOnConnect    = new EventOnConnect(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnConnect);
            m_SuperComEventOnComm       = new EventOnComm(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnComm);

            // setup object for future use
            m_vComID[nChannelID] = this;
            m_nChannelID = nChannelID;
            m_eCommType  = CommType.Serial;

            InitThread();

            return m_nChannelID;
        }

        /// <summary>
        /// Opens a connection using a modem. This function cannot be used from a serial connection. The serial port has
        /// to be closed explicitely and then a modem connection can be established.
        /// </summary>
        /// <param name="sComPort">Name of the serial COM port. e.g. "COM1".</param>
        /// <param name="baud">Baudrate in [bps]. e.g. 38400.</param>
        /// <param name="parity">Parity. e.g. Parity.NONE.</param>
        /// <param name="stop">Stopbits. e.g. StopBits.ONE.</param>
        /// <param name="flow">Handshaking. e.g. Handshaking.NONE.</param>
        /// <param name="Timeout">Connection timeout in [msec].</param>
        /// <param name="sInitString">Init string, which will be sent to the modem.</param>
        /// <param name="sDialNumber">Dial number, which will be used to dial.</param>
        /// <param name="bUseOwnThread">If true, the connection is established in its own thread and the connected state is set by the connect event.</param>
        /// <returns>The channel id. This is sufficient to access the serial port.</returns>
        public int InitModem(string sComPort, int baud, Parity parity, StopBits stop, Handshaking flow, int Timeout, string sInitString, string sDialNumber, bool bUseOwnThread)
        {
            m_bConnected = false;

            // find an unused channel id
            int nChannelID = GetUnusedChannelID();

            // init connection
            m_rs232Param.wFlags = 256;
            m_rs232Param.ComType = 0;

            ComGetSetConfig(nChannelID, ref m_rs232Param);
            ComSetComName(sComPort);

            // check com port
            switch (ComPortPresent(nChannelID))
            {
            case 0:
                throw new CommException(ECommlibErrors.COM_PORT_NOT_PRESENT, string.Format("Com port \"{0}\" is not present.", sComPort));
            case 1:
                // ok
                break;
            case 2:
                throw new CommException(ECommlibErrors.COM_PORT_BUSY, string.Format("COM port \"{0}\" is present but busy.", sComPort));
            }

            // init the connection
            SYRAVIO.Comm.SuperCom.ComInit(nChannelID);
            SYRAVIO.Comm.SuperCom.ComSetState(nChannelID, baud, 8, (byte)parity, (byte)stop, (byte)flow);

            // send init and dial string
            byte[] pDialChars = new byte[sDialNumber.Length + 1];
            // The arrays are one byte longer than the text to leave room for a terminating zero.
            // New byte arrays start zero-filled.
            CopyStringToByteArray(ref pDialChars, sDialNumber);

            byte[] pInitChars = new byte[sInitString.Length + 1];
            CopyStringToByteArray(ref pInitChars, sInitString);

            m_SuperComEventOnConnect = new EventOnConnect(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnConnect);
            m_SuperComEventOnComm    = new EventOnComm(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnComm);

            int nStatus = SYRAVIO.Comm.SuperCom.RS_ConnectEx(nChannelID, Timeout, 1, null, m_SuperComEventOnConnect.UserEventProc, pInitChars, pDialChars, (byte)(bUseOwnThread ? 1 : 0));
            // Results 2 and 4 are treated as failure. The channel is reset, and since the table
            // slot was never taken, the id stays free.
            if (nStatus == 4 || nStatus == 2)
            {
                SYRAVIO.Comm.SuperCom.ComReset(nChannelID);
                throw new CommException(ECommlibErrors.MODEM_CONNECTION_FAILED, "Modem connection failed.");
            }

            // With bUseOwnThread, Connected stays false until SuperComEventHandlerOnComm sees
            // connect state 4. The receive thread reads nothing before that.
            if (bUseOwnThread)
            {
                // state change in onConnectEvent
            }
            else
            {
                m_bConnected = true;
            }

            // setup object for future use
            m_nChannelID = nChannelID;
            m_eCommType  = CommType.Modem;
            m_vComID[m_nChannelID] = this;

            InitThread();
            return m_nChannelID;
        }

        /// <summary>
        /// Opens a TCP/IP connection to IP:Port.
        /// </summary>
        public int InitTcpip(int Timeout, string IP, ushort Port, bool bUseOwnThread)
        {
            m_bConnected = false;

            // find an unused channel id
            int nChannelID = GetUnusedChannelID();

            // define the TCP/IP connection params
            TSOCKETPARAMS SockParms = new TSOCKETPARAMS();

            SockParms.wFlags = 256;
            SockParms.ComType = 22;

            // setup the connection
            ComGetSetConfig(nChannelID, ref SockParms);

            // init the connection
            SYRAVIO.Comm.SuperCom.ComInit(nChannelID);
            SYRAVIO.Comm.SuperCom.ComSetState(nChannelID, 0, 0, 0, 0, 0);

            // build the string "aaa.bbb.ccc.ddd:ppppp"
            string sAddress = IP + ":" + Port.ToString();

            // prepare the string
            byte[] sConnectString = new byte[sAddress.Length + 1];
            CopyStringToByteArray(ref sConnectString, sAddress);

            // setup event handlers
            m_SuperComEventOnConnect    = new EventOnConnect(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnConnect);
            m_SuperComEventOnComm       = new EventOnComm(nChannelID, IntPtr.Zero, this.SuperComEventHandlerOnComm);

            // establish connection
            int iResult = SYRAVIO.Comm.SuperCom.RS_ConnectEx(nChannelID, Timeout, 1, null, m_SuperComEventOnConnect.UserEventProc, null, sConnectString, (byte)(bUseOwnThread ? 1 : 0));
            // Failure handling matches InitModem: results 2 and 4 reset the channel and leave the
            // id free.
            if (iResult == 4 || iResult == 2)
            {
                SYRAVIO.Comm.SuperCom.ComReset(nChannelID);
                throw new CommException(ECommlibErrors.TCPIP_CONNECTION_FAILED, "TCP/IP connection failed.");
            }

            if (bUseOwnThread)
            {
                // state change in onConnectEvent
            }
            else
            {
                m_bConnected = true;
            }

            // setup object for future use
            m_nChannelID = nChannelID;
            m_eCommType  = CommType.Ethernet;
            m_vComID[m_nChannelID] = this;

            InitThread();
            return m_nChannelID;
        }

        /// <summary>
        /// Disconnect the current connection
        /// </summary>
        public void CloseConnection()
        {
            // Closing leaves the channel reserved and the receive thread running. Only Dispose
            // frees them.
            if (m_nChannelID == -1) return;    // no channel ever opened is no error

            // if modem connection then hang up
            if (m_eCommType == CommType.Modem)
            {
                // Both hang-up calls are made for modem links. Serial and TCP/IP links only lose
                // the Connected flag here.
                SYRAVIO.Comm.SuperCom.RSH_HangUp(m_nChannelID);
                SYRAVIO.Comm.SuperCom.RS_HangUp(m_nChannelID);
            }

            m_bConnected = false;
        }

        #endregion

        #region private thread handling

        /// <summary>
        /// Stops the thread updating the data buffer. This function may be called before closing the client application.
        /// Calling this function is totally optional.
        /// </summary>
        private void StopThread()
        {
            // The thread is not joined. It leaves its loop at the next check of the flag, and
            // HandleResponse ignores responses once the flag is false.
            m_bThreadRunning = false;
            m_thCmdResponseThread = null;
        }

        /// <summary>
        /// This function starts the thread which registers at the configured port and gets
        /// packets from the unit and adds them to a list. This function doesn't have to
        /// be called explicitly.
        /// </summary>
        private void InitThread()
        {
            // One receive thread per instance. A later Init call reuses the running thread.
            if (m_thCmdResponseThread == null)
            {
                m_bThreadRunning = true;
                // Threads are foreground by default, so this loop keeps the process alive until
                // Dispose clears m_bThreadRunning.
                m_thCmdResponseThread = new Thread(() => CollectResponse(this));
                m_thCmdResponseThread.Start();
            }
        }

        #endregion

        #region send

        /// <summary>
        /// Sends data to the connected MON8620-535. This function may be used freely without disturbing the protocol.
        /// </summary>
        /// <param name="byteArray">Array to hold sent data.</param>
        public void Send(byte[] byteArray)
        {
            // CommType stays None until an Init method succeeds and is reset by Dispose, so
            // sending after Dispose throws here.
            if (m_eCommType == CommType.None)
                throw new CommException(ECommlibErrors.SUPERCOM_CHANNEL_NOT_INIT, "Communication channel not initialized.");

            // Queue 0 is the one CollectResponse counts incoming bytes from, so clearing it drops
            // unread bytes from any earlier exchange.
            SYRAVIO.Comm.SuperCom.ComBufClear(m_nChannelID, 1);
            SYRAVIO.Comm.SuperCom.ComBufClear(m_nChannelID, 0);
            SYRAVIO.Comm.SuperCom.ComWriteEx(m_nChannelID, byteArray, byteArray.Length);
        }

        #endregion

        #region connection

        /// <summary>
        /// This function should always be called on closing the client application. It releases the serial port,
        /// terminates threads etc. It is unsafe to use an instance after calling this function!
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // check if already disposed
            if (m_bIsDisposed) return;
            // Set first, so a repeated Dispose call does nothing.
            m_bIsDisposed = true;

            // stop thread
            StopThread();

            // free superCOM channel
            if (m_nChannelID != -1)
            {
                SYRAVIO.Comm.SuperCom.ComReset(m_nChannelID);
                // Frees the shared table slot for reuse by another instance.
                m_vComID[m_nChannelID] = null;
            }

            // Resetting the type makes Send throw for this instance from now on.
            m_eCommType = CommType.None;

            if (disposing)
            {
            }
        }

        /// <summary>
        /// This function should always be called on closing the client application. It releases the serial port,
        /// terminates threads etc. It is unsafe to use an instance after calling this function!
        /// </summary>
        public void Dispose()
        {
            // dispose unmanaged resources
            Dispose(true);

            // .NET garbage collection
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SuperComEx()
        {
            Dispose(false);
        }

        #endregion

        #region handler callbacks

        public void SuperComEventHandlerOnConnect(OnConnectEventArgs e)
        {
            m_cmdHandler.HandleConnectAction(this, e);
        }

        public void SuperComEventHandlerOnComm(OnCommEventArgs e)
        {
            // Only state 4 marks the link as connected. All other states, unknown ones included,
            // change nothing, and nothing here sets the flag back to false.
            switch (SYRAVIO.Comm.SuperCom.RS_ConnectState(m_nChannelID))
            {
            case 0: 
                // SUCONN_DIALSTRING_SENT: break;   removed in SuperCom 14
            case 1: 
                // SUCONN_WAITING_FOR_CONNECT_STRING: break;   removed in SuperCom 14
            case 2: 
                // SUCONN_CONNECT_STRING_RECEIVED: break;
            case 3: 
                // ConnectDoFinalize: break;
            default: 
                break;
            case 4:
                // SUCONN_READY
                m_bConnected = true;
                break;
            }

            if (!m_bConnected) return;
        }
        #endregion

        /// <summary>
        /// This function resends the last command because NAK has been received or a timeout has occured.
        /// </summary>
        /// <param name="eReason">Indicates if a NAK or a timeout occured.</param>
        private void ResendLastCommand(EResendCause eReason)
        {
            if (m_cmdLastSent == null)   return;
            // Synchronized commands are never resent. They fail on their first timeout and report
            // through cmd.Error.
            if (m_cmdLastSent.Synchronized) return;

            // fire OnNAK event to indicate a NAK caused the resend
            if (m_OnNAK != null) m_OnNAK(m_cmdLastSent, eReason);

            // resend command
            lock (thisLock)
            {
                // TransmissionAttemps already includes the first send, so with the default of 3 a
                // command goes out at most three times.
                if (m_cmdLastSent != null && m_cmdLastSent.TransmissionAttemps < m_nMaxNumberOfCommandRetries)
                {
                    m_cmdLastSent.Timeout.Stop();
                    // Keeping the TAN also means a late reply to the earlier transmission still
                    // matches the resent command.
                    Command.s_TanCounter = m_cmdLastSent.Tan; // so after Resend Transaction number is the same
                    // The sleep runs while thisLock is held, so received bytes and timer callbacks
                    // wait until the resend is done.
                    Thread.Sleep(SEC0_5);                      // Wow. I don't like this line...
                    // in case a response was received during the delay
                    // and the command was deleted, check the reference!
                    // example: if a response with correct data but false checksum is received, then
                    // the Resend message arrives AFTER the response, and therefore the command is NULL!
                    // Although the response succeeded, the command is resent for nothing!
                    if (m_cmdLastSent != null)
                    {
                        // m_cmdLastSent can still become null during the delay because
                        // CancelPendingCommand does not take thisLock.
                        SendCommand(m_cmdLastSent);
                    }
                }
            }
        }

        /// <summary>
        /// This function processes the incoming bytes. It checks for timeouts, NAKs are resends. The incoming byte array
        /// is appended to a buffer. As soon as a packet delimiter is found the buffer is examined for a packet.
        /// If a packet is found, the correct command class is determined and then unpacked.
        /// </summary>
        /// <param name="arr">Incoming bytes to process.</param>
        private void ProcessIncomingBytes(byte[] arr)
        {
            // Uses the same lock as SendCommand and OnCommandTimeout, so parsing, sending and
            // timeout handling never interleave. Monitor locks are reentrant, which lets the
            // resend path below call SendCommand while the lock is held.
            lock (thisLock)
            {
                // With no pending command, incoming bytes are discarded without being buffered.
                if (m_cmdLastSent == null) return;
                if (DebugInfo.AlwaysTimeout) return; // for debugging only: simulate timeouts

                for (int i = 0; i < arr.Length; i++)
                {
                    // Test-only corruption of received bytes driven by DebugInfo. With the switch
                    // off, every byte is buffered unchanged.
                    if (DebugInfo.SimulateBadConnectionIn && m_randNum.NextDouble() < DebugInfo.BadConnectionProbability)
                    {
                        switch (m_randNum.Next(1, 3))
                        {
                        case 1: // don't add byte -> loss
                            break;
                        case 2: // add a random byte -> add
                            m_vIncomingBytes.Add((byte)m_randNum.Next(0x00, 0xFF));
                            break;
                        case 3: // add original + random byte -> redundancy
                            m_vIncomingBytes.Add(arr[i]);
                            m_vIncomingBytes.Add((byte)m_randNum.Next(0x00, 0xFF));
                            break;
                        }
                    }
                    else
                    {
                        m_vIncomingBytes.Add(arr[i]);
                    }
                }

                ushort dwLen1,dwLen2;
                List<byte> vResponse = null;
                bool bResponseValid = false;
                GenericCommand respGeneric = null;

                // process incoming bytes
                dwLen1 = dwLen2 = 0;

                if (m_cmdHandler != null)
                {
                    m_cmdHandler.OnReceiveRaw(m_vIncomingBytes);
                }

                // The whole buffer is rescanned from index 0 on every call. A packet whose tail
                // has not arrived yet stays in the buffer and is found again once more bytes are
                // appended.
                for (int i = 0; i < m_vIncomingBytes.Count; i++)
                {
                    // found a NAK
                    if (!bResponseValid && m_vIncomingBytes[i] == 0x15)
                    {
                        // A 0x15 byte counts as NAK only before a header was accepted in this
                        // scan, so 0x15 inside an accepted packet is not taken for one. After a
                        // wrong-TAN discard, NAK detection applies again.
                        ResendLastCommand(EResendCause.NAK);
                        return;
                    }

                    // first look for possible beginning of a packet
                    // 0x06, STX and additionally at least 3 bytes for the two length fields and the crc checksum must be available
                    // (4 bytes checksum), 1 byte data, 1 byte ETX
                    if (m_vIncomingBytes[i] == 0x06 && m_vIncomingBytes[i + 1] == 0x02 && (i + 5) < m_vIncomingBytes.Count)
                    {
                        // if simulate NAK option is enabled, we corrupt the first few attempts
                        // (number of attemps must be greater than m_nMaxNumberOfCommandRetries. If in doubt >= 10 should be reliable)
                        if (DebugInfo.SimulateNAK && m_cmdLastSent.TransmissionAttemps < 2)
                        {
                            // With SimulateNAK, only replies to the first transmission are
                            // rejected, since a resend raises TransmissionAttemps to 2.
                            ResendLastCommand(EResendCause.NAK);
                            return;
                        }

                        bResponseValid = true;

                        // Both length fields are little-endian, and dwLen2 must be the bitwise
                        // complement of dwLen1. Example: bytes 10 00 EF FF give dwLen1 = 0x0010
                        // and dwLen2 = 0xFFEF, whose XOR is 0xFFFF. Any other pair is treated as
                        // corruption and the command is resent instead of waiting for more bytes.
                        dwLen1 = (ushort)((m_vIncomingBytes[i + 3] << 8) | m_vIncomingBytes[i + 2]);
                        dwLen2 = (ushort)((m_vIncomingBytes[i + 5] << 8) | m_vIncomingBytes[i + 4]);

                        // do a preliminary validation on the length field
                        if (((dwLen1 ^ dwLen2) & 0xFFFF) != 0xFFFF)
                        {
                            // could not validate the protocol, this could be a corrupted packet
                            ResendLastCommand(EResendCause.Corruption);
                            return;
                        }

                        // check the packetsize
                        int nTotalPacketSize = 5 + (ushort)(dwLen1);

                        // check if the whole packet has arrived yet
                        if ((i + nTotalPacketSize + 1) <= m_vIncomingBytes.Count)
                        {
                            // The packet is copied from the STX onward, skipping the 0x06, and is
                            // 5 + dwLen1 bytes long, so i + 6 + dwLen1 bytes must be buffered.
                            // Example: i = 0 and dwLen1 = 16 give 21 bytes, need 22 buffered, and
                            // copy indexes 1 to 21.
                            vResponse = new List<byte>(m_vIncomingBytes.Count);
                            for (int j = 0; j < nTotalPacketSize; j++)
                            {
                                vResponse.Add(m_vIncomingBytes[i + j + 1]);
                            }

                            respGeneric = new GenericCommand(vResponse.ToArray());
                            // Responses are matched to the pending command by transaction number
                            // alone. A packet with another TAN, such as a late reply to an earlier
                            // request, is dropped and scanning goes on with the next byte.
                            if (respGeneric.Tan != m_cmdLastSent.Tan)
                            {
                                // wrong tan discard the whole packet and look for the correct one
                                bResponseValid = false;
                                vResponse = null;
                                respGeneric = null;
                            }
                            else break;
                        }
                    }
                } // for

                if (respGeneric != null && vResponse != null)
                {
                    try
                    {
                        // Cleared before handling so the same packet is not found again on the
                        // next call. HandleResponse may also send the next command, which clears
                        // the buffer itself.
                        m_vIncomingBytes.Clear();
                        HandleResponse(respGeneric, vResponse.ToArray());
                    }
                    catch (CommException ex)
                    {
                        // invalid command
                        if (ex.Errc == 303)
                        {
                            // Error code 303 is retried with Checksum as the cause. Every other
                            // CommException goes to the handler.
                            ResendLastCommand(EResendCause.Checksum);
                        }
                        else
                        {
                            if (m_cmdHandler != null) m_cmdHandler.OnProtocolError(ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Other failures are reported as INTERNAL_ERROR tied to the last sent
                        // command. The buffer is already cleared, so the packet is not parsed
                        // again.
                        CommException ex2 = new CommException(ECommlibErrors.INTERNAL_ERROR, m_cmdLastSent, ex);
                        if (m_cmdHandler != null) m_cmdHandler.OnProtocolError(ex2);
                    }
                }

            } // lock(thisLock)
        }

        #region private functions

        /// <summary>
        /// Returns the first unused channel id.
        /// </summary>
        /// <returns>The first unused channel id.</returns>
        private int GetUnusedChannelID()
        {
            // find an unused channel id
            for (int i = 0; i < m_vComID.Length; ++i)
            {
                // A slot counts as used only after an Init method stores this into it, so an Init
                // that throws leaves the id free.
                if (m_vComID[i] == null) return i;
            }
            throw new CommException(ECommlibErrors.NO_SUPERCOM_CHANNEL_ID_LEFT, "No SuperCOM channel id's left.");
        }

        #endregion

        /// <summary>
        /// This function cancels the current download/upload activity as soon as possible. No new download/upload will
        /// be started. Current transfers will be terminated as soon as possible.
        /// </summary>
        public void Cancel()
        {
            // Only the upload and download chains read this flag, at their next response. Each
            // transfer start resets it.
            m_bCancel = true;
        }

        /// <summary>
        /// Cancels the last command which was sent and waits for an answer. Cancel() disables startup of further command.
        /// </summary>
        public void CancelPendingCommand()
        {
            if (m_cmdLastSent == null) return;
            // With the timer stopped and the reference dropped, later bytes for this command are
            // discarded, since ProcessIncomingBytes returns when nothing is pending.
            m_cmdLastSent.Timeout.Stop();
            m_cmdLastSent = null;
        }

        /// <summary>
        /// Uploads a logfile, selected by the logging interval. The logfile is a zip file (please ensure, that file extension is .zip).
        /// Once the transfer is initiated it can not be canceled!
        /// </summary>
        /// <param name="sFile">Target filename, e.g. "c:\temp\MON8620-535_HW1.4_SW1.1-21_SER1_20-08-30-11-15_20-10-12-11-20.zip"</param>
        /// <param name="dtBegin">Begin of the logging interval.</param>
        /// <param name="dtEnd">End of the logging interval.</param>
        public void UploadLogfile(string sFile, SLogFileDateTime dtBegin, SLogFileDateTime dtEnd)
        {
            m_bCancel = false;
            SendCommand(new CmdRequestUpload(dtBegin, dtEnd, SessionID, sFile));
        }

        /// <summary>
        /// Uploads a logfile, all available timestamps are uploaded. The logfile is a zip file (please ensure, that file extension is .zip).
        /// Once the transfer is initiated it can not be canceled!
        /// </summary>
        /// <param name="sFile">Target filename, e.g. "c:\temp\MON8620-535_HW1.4_SW1.1-21_SER1_20-08-30-11-15_20-10-12-11-20.zip"</param>
        public void UploadLogfile(string sFile)
        {
            m_bCancel = false;
            // Fixed bounds select every timestamp: all fields zero for the start, and 0xFFFF in
            // the first field for the end.
            SendCommand(new CmdRequestUpload(new SLogFileDateTime(0, 0, 0, 0, 0, 0), new SLogFileDateTime(0xFFFF, 0, 0, 0, 0, 0), SessionID, sFile));
        }

        /// <summary>
        /// This function uploads any defined text file from the unit. Once the transfer is initiated it can not be canceled!
        /// </summary>
        /// <param name="eFileType">The file type which defines which file to upload.
        /// Use FILETYPE_CONFIG_DEL, FILETYPE_PARAM_DEL or FILETYPE_CALIB_DEL for .del files</param>
        /// <param name="sTargetFile">Target filename, e.g. "c:\temp\MON8620-535_HW1.4_SW1.1-21_SER1.config"</param>
        public void Upload(EFileType eFileType, string sTargetFile)
        {
            m_bCancel = false;
            SendCommand(new CmdRequestUpload(eFileType, SessionID, sTargetFile));
        }

        /// <summary>
        /// This function reads device information using a serial of detailed command requests.
        /// </summary>
        public void ReadDeviceInfo()
        {
            // make sure to use synchronized sends, because we need to wait for the result
            CmdGetProtocolVersion cmdGetProtocolVersion = new CmdGetProtocolVersion();
            // The steps run in this order, and each one throws on error, leaving fields filled by
            // earlier steps in place. Must not be called from a CommandHandler callback (see
            // SendCommandSync).
            SendCommandSync(cmdGetProtocolVersion);
            cmdGetProtocolVersion.ThrowOnError();
            m_deviceInfo.ProtocolMajorVersion = cmdGetProtocolVersion.Major;
            m_deviceInfo.ProtocolMinorVersion = cmdGetProtocolVersion.Minor;

            CmdGetDeviceID cmdGetDeviceID = new CmdGetDeviceID();
            SendCommandSync(cmdGetDeviceID);
            cmdGetDeviceID.ThrowOnError();
            m_deviceInfo.DeviceID = cmdGetDeviceID.DeviceID;
            m_deviceInfo.Serial   = cmdGetDeviceID.Serial;

            CmdGetFirmware cmdGetFirmware = new CmdGetFirmware();
            SendCommandSync(cmdGetFirmware);
            cmdGetFirmware.ThrowOnError();
            m_deviceInfo.FirmwareRevMinor = cmdGetFirmware.Minor;
            m_deviceInfo.FirmwareRefMajor = cmdGetFirmware.Major;
            m_deviceInfo.FirmwareRevID    = cmdGetFirmware.Revision;
            m_deviceInfo.FirmwareRevFlag  = cmdGetFirmware.Flag;

            CmdGetMaxPacketLen cmdGetMaxPacketLen = new CmdGetMaxPacketLen();
            SendCommandSync(cmdGetMaxPacketLen);
            cmdGetMaxPacketLen.ThrowOnError();
            m_deviceInfo.MaxPacketLen = cmdGetMaxPacketLen.MaxLength;
        }

        /// <summary>
        /// This function downloads any defined text file to the 8620-535. Note that feeback on download progress is given through the
        /// callback class. Upon success or error, it's notified.
        /// </summary>
        /// <param name="eFileType">The file type which defines where to store the downloaded file.</param>
        /// <param name="sFileNameAndPath">Filename and path to the file which should be downloaded.</param>
        public void Download(EFileType eFileType, string sFileNameAndPath)
        {
            // Only the file name, not the path, is sent to the device.
            string sFileName = Path.GetFileName(sFileNameAndPath);

            List<string> sData = new List<string>();
            using (StreamReader oStreamReader = new StreamReader(sFileNameAndPath))
            {
                string sLine;
                // ReadLine strips line endings, so lines are stored without them. A file with no
                // lines is rejected below before anything is sent.
                while ((sLine = oStreamReader.ReadLine()) != null)
                {
                    sData.Add(sLine);
                }
            }

            // do some basic sanity checking for input parameter
            if (sData.Count == 0)
                throw new CommException(ECommlibErrors.DOWNLOAD_FILE_IS_EMPTY, "File is empty. The file must contain at least one line.");

            // set up member variable. the file is then progressively downloaded in function HandleResponse()
            m_vFile = new string[sData.Count];
            for (int i = 0; i < sData.Count; ++i)
            {
                m_vFile[i] = sData[i];
            }

            // start the transfer
            m_bCancel = false;
            // The device's reply to this request triggers the first line from m_vFile in
            // HandleResponse.
            SendCommand(new CmdRequestDownload(eFileType, SessionID, sFileName));
        }

        /// <summary>
        /// This function sends a command and blocks until the command has been performed. A Critical Section is used to prevent interference with
        /// with asynchronous commands. The calling thread is blocked until a response has been received or until a exception has been thrown.
        /// NOTE if a connection is lost using this function, the server may be still in command send mode. Therefore, it must be restarted before using it again.
        /// </summary>
        /// <param name="cmd">The request to be sent.</param>
        public void SendCommandSync(Command cmd)
        {
            // Marks the command so responses and timeouts report through the command object
            // instead of the CommandHandler, and no resend is attempted.
            cmd.Synchronized = true;
            // The flag is set before sending so that a response arriving during the send is not
            // missed. There is only one flag, so only one synchronous wait can be active at a
            // time.
            m_bDoSyncWaitingLoop = true;
            SendCommand(cmd);

            // Polls every millisecond until HandleResponse or OnCommandTimeout clears the flag, so
            // the wait lasts about one Timeout period at most, because synchronized commands are
            // not resent. Must not be called from CommandHandler callbacks: they run on the
            // receive thread while it holds thisLock, so neither the response nor the timeout
            // could clear the flag.
            while (m_bDoSyncWaitingLoop)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// This function sends a command.
        /// </summary>
        /// <param name="cmd">The request to be sent.</param>
        public void SendCommand(Command cmd)
        {
            lock (thisLock)
            {
                // Drops bytes left from earlier traffic so the parser only sees replies sent after
                // this command.
                m_vIncomingBytes.Clear();
                cmd.PackCommand();
                // A new timer for every transmission. It reads Timeout at this moment, so changing
                // Timeout affects only later sends.
                cmd.Timeout = new CommandTimer(m_nTimeout, cmd);
                cmd.Timeout.Elapsed += new System.Timers.ElapsedEventHandler(OnCommandTimeout);
                cmd.Timeout.Start();
                m_cmdLastSent = cmd;

                // The after-send event in finally fires even when Send throws, e.g. on an
                // uninitialized channel.
                try
                {
                    // Counted for every transmission, resends included. The retry checks compare
                    // this count with MaxNumberOfCommandRetries.
                    cmd.TransmissionAttemps += 1;

                    List<byte> vByte = new List<byte>();
                    byte[] byteArray = cmd.PackedBytes;
                    for (int i = 0; i < byteArray.Length; i++)
                    {
                        // Test-only corruption of sent bytes. With the switch off, the packed
                        // bytes are sent unchanged.
                        if (DebugInfo.SimulateBadConnectionOut && m_randNum.NextDouble() < DebugInfo.BadConnectionProbability)
                        {
                            switch (m_randNum.Next(1, 3))
                            {
                            case 1: // don't add byte -> loss
                                break;
                            case 2: // add a random byte -> add
                                vByte.Add((byte)m_randNum.Next(0x00, 0xFF));
                                break;
                            case 3: // add original + random byte -> redundancy
                                vByte.Add(byteArray[i]);
                                vByte.Add((byte)m_randNum.Next(0x00, 0xFF));
                                break;
                            }
                        }
                        else
                        {
                            vByte.Add(byteArray[i]);
                        }
                    }
                    Send(vByte.ToArray());
                }
                finally
                {
                    // raise SendCommand event
                    if (m_OnAfterSendCommand != null) m_OnAfterSendCommand(cmd);
                }
            }
        }

        /// <summary>
        /// This thread iterates a loop always checking for characters awaiting in the serial buffer. It forwards complete responses
        /// to a member function.
        /// </summary>
        /// <param name="scom_ex">The SuperCOM component</param>
        public static void CollectResponse(SuperComEx scom_ex)
        {
            while (scom_ex.m_bThreadRunning)
            {
                Thread.Sleep(1);
                // Any exception inside an iteration is swallowed, so a failed read or handler does
                // not stop reception.
                try
                {
                    // While a modem or TCP/IP link is still being set up, nothing is read until
                    // Connected becomes true.
                    if (!scom_ex.Connected)
                    {
                        continue;
                    }

                    // Reads only the bytes queued at this moment. The rest of the stream arrives
                    // on later iterations.
                    int nByteInQueue = SYRAVIO.Comm.SuperCom.ComBufCount(scom_ex.m_nChannelID, 0);

                    // Only block when there are no chars in the queue
                    if (nByteInQueue == 0)
                    {
                        Thread.Sleep(1);
                        continue;
                    }

                    byte[] readBuffer = new byte[nByteInQueue];
                    int nTotalBytes = SYRAVIO.Comm.SuperCom.ComReadEx(scom_ex.m_nChannelID, readBuffer, readBuffer.Length);

                    // check for testing purpose if the packet is still valid or not
                    if (scom_ex.m_OnReceiveRaw != null)
                    {
                        scom_ex.m_OnReceiveRaw(scom_ex, readBuffer);
                    }

                    // parse the current data-packet
                    if (nTotalBytes != 0) scom_ex.ProcessIncomingBytes(readBuffer);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// This function is called on each command timeout
        /// </summary>
        /// <param name="sender">Unused.</param>
        /// <param name="e">Unused.</param>
        private void OnCommandTimeout(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (thisLock)
            {
                try
                {
                    CommandTimer t = (CommandTimer)sender;
                    t.Stop();
                    Command cmd = t.Cmd;
                    // Example with the default limit of 3: timeouts after attempts 1 and 2 cause
                    // resends, and the timeout after attempt 3 gives up with TIMEOUT. A
                    // synchronized command gives up on its first timeout.
                    if (cmd.TransmissionAttemps < m_nMaxNumberOfCommandRetries && !cmd.Synchronized)
                    {
                        ResendLastCommand(EResendCause.Timeout);
                    }
                    else
                    {
                        CommException ex = new CommException(ECommlibErrors.TIMEOUT, cmd);
                        // Synchronized callers get the error from cmd.Error via ThrowOnError,
                        // while asynchronous ones are told through OnProtocolError. Clearing
                        // m_cmdLastSent makes later bytes for this command be ignored.
                        if (cmd.Synchronized) cmd.Error = ex; else m_cmdHandler.OnProtocolError(ex);
                        m_cmdLastSent = null;
                    }
                }
                finally
                {
                    // Always releases a waiting SendCommandSync, whether the command was resent or
                    // abandoned.
                    m_bDoSyncWaitingLoop = false;
                }
            }
        }

        #region utility functions

        /// <summary>
        /// returns if the client is currently in a session
        /// </summary>
        /// <returns>true if the client is in session, false otherwise</returns>
        public bool IsInSession()
        {
            return m_nSessionID != 0;
        }

        #endregion

        #region response handling

        /// <summary>
        /// This function is intended to be used on responses only because the request packet is thought
        /// to be still held in member variable m_cmdLastSent. In addition to CmdWait it provide cmdUpload/Download as
        /// special features because they requires a more detailed information of the transmission status.
        /// </summary>
        /// <param name="resp">The command holding details about the response.</param>
        /// <param name="packet">The received packet in whole.</param>
        protected void HandleResponse(GenericCommand resp, byte[] packet)
        {
            // do nothing, if SuperComEx object was terminated while waiting for the response
            if (m_cmdLastSent == null || m_cmdHandler == null && m_cmdLastSent.Synchronized == false || m_bThreadRunning == false) return;

            // && binds tighter than ||, so a missing handler aborts only asynchronous commands.
            // The m_bThreadRunning test drops responses that arrive after Dispose.
            Command cmd = m_cmdLastSent;
            m_cmdLastSent.Timeout.Stop();

            try
            {
                // The response takes its ID from the pending request, since matching was done by
                // TAN and not by command ID.
                resp.ID = cmd.ID;

                // we update the handler if we have a asynchronous request
                if (!cmd.Synchronized)
                {
                    // For asynchronous commands the generic handler runs first, before the
                    // command-specific handler below.
                    m_cmdHandler.HandleResponse(resp);
                }

                // choose an appropriate member handler function
                switch (resp.ID)
                {
                case ECmdID.Login:
                    cmd.UnpackResponseData(resp.Data);
                    // The session id is recorded for synchronized and asynchronous logins alike.
                    // SessionID then goes into the transfer commands.
                    m_nSessionID = ((CmdLogin)cmd).Sid;
                    if (!cmd.Synchronized) m_cmdHandler.HandleLogin((CmdLogin)cmd);
                    break;
                case ECmdID.Logout:
                    // Cleared before unpacking, so the session counts as ended even if unpacking
                    // throws.
                    m_nSessionID = 0;
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized) m_cmdHandler.HandleLogout((CmdLogout)cmd);
                    break;
                case ECmdID.GetLoginLevel:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized) m_cmdHandler.HandleGetLoginLevel((CmdGetLoginLevel)cmd);
                    break;
                case ECmdID.GetProtocolVersion:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized)
                    {
                        // Device info is cached here only for asynchronous requests.
                        // ReadDeviceInfo copies the fields itself for synchronized ones.
                        m_deviceInfo.ProtocolMajorVersion = ((CmdGetProtocolVersion)cmd).Major;
                        m_deviceInfo.ProtocolMinorVersion = ((CmdGetProtocolVersion)cmd).Minor;
                        m_cmdHandler.HandleGetProtocolVersion((CmdGetProtocolVersion)cmd);
                    }
                    break;
                case ECmdID.GetMaxPacketLen:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized)
                    {
                        m_deviceInfo.MaxPacketLen = ((CmdGetMaxPacketLen)cmd).MaxLength;
                        m_cmdHandler.HandleGetMaxPacketLen((CmdGetMaxPacketLen)cmd);
                    }
                    break;
                case ECmdID.Restart:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized) m_cmdHandler.HandleRestart((CmdRestart)cmd);
                    break;
                case ECmdID.GetDeviceID:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized)
                    {
                        m_deviceInfo.DeviceID = ((CmdGetDeviceID)cmd).DeviceID;
                        m_deviceInfo.Serial   = ((CmdGetDeviceID)cmd).Serial;
                        m_cmdHandler.HandleGetDeviceID((CmdGetDeviceID)cmd);
                    }
                    break;
                case ECmdID.GetFirmwareInfo:
                    cmd.UnpackResponseData(resp.Data);
                    if (!cmd.Synchronized)
                    {
                        m_deviceInfo.FirmwareRevMinor = ((CmdGetFirmware)cmd).Minor;
                        m_deviceInfo.FirmwareRefMajor = ((CmdGetFirmware)cmd).Major;
                        m_deviceInfo.FirmwareRevID    = ((CmdGetFirmware)cmd).Revision;
                        m_deviceInfo.FirmwareRevFlag  = ((CmdGetFirmware)cmd).Flag;
                        m_cmdHandler.HandleGetFirmware((CmdGetFirmware)cmd);
                    }
                    break;
                case ECmdID.DownloadFile:
                    cmd.UnpackResponseData(resp.Data);
                    CmdDownloadFile cdlf = (CmdDownloadFile)cmd;
                    if (!m_bIgnoreTransferErrors && cdlf.Errc != 0)
                    {
                        CommException ex = new CommException(EErrorTypes.COMMAND, cdlf);
                        m_cmdHandler.OnProtocolError(ex);
                    }
                    else
                    {
                        // Each acknowledged line sends the next one until EOF. Cancel is honoured
                        // only between lines.
                        if (cdlf.EOF)
                        {
                            m_cmdHandler.OnDownloadFinished(cdlf.FileType);
                        }
                        else if (m_bCancel == true)
                        {
                            m_bCancel = false;
                            SendCommand(new CmdDownloadFileCancel(SessionID));
                        }
                        else
                        {
                            m_cmdHandler.OnDownloadProgress(cdlf.FileType, cdlf.LineIdx, cdlf.NumLines, cdlf.Line, cdlf.ParserResponse);
                            // The same command object is advanced and sent again, so it stays
                            // m_cmdLastSent for the whole file.
                            cdlf.NextLine();
                            SendCommand(cdlf);
                        }
                    }
                    break;
                case ECmdID.RequestDownloadConfig:
                case ECmdID.RequestDownloadParam:
                case ECmdID.RequestDownloadCalib:
                    cmd.UnpackResponseData(resp.Data);
                    CmdRequestDownload creq = (CmdRequestDownload)cmd;
                    if (!m_bIgnoreTransferErrors && creq.Errc != 0)
                    {
                        CommException ex = new CommException(EErrorTypes.COMMAND, creq);
                        m_cmdHandler.OnProtocolError(ex);
                    }
                    else
                    {
                        System.Diagnostics.Debug.Assert(m_vFile.Length > 0, "File buffer is empty");
                        // Needs m_vFile filled by Download. The line transfer always starts at
                        // index 0.
                        SendCommand(new CmdDownloadFile(creq.FileType, creq.Sid, m_vFile, 0));
                    }
                    break;
                case ECmdID.DownloadFileCancel:
                    cmd.UnpackResponseData(resp.Data);
                    break;
                case ECmdID.RequestUploadConfig:
                case ECmdID.RequestUploadParam:
                case ECmdID.RequestUploadCalib:
                case ECmdID.RequestUploadLog:
                    cmd.UnpackResponseData(resp.Data);
                    CmdRequestUpload cruf = (CmdRequestUpload)cmd;
                    if (!m_bIgnoreTransferErrors && cruf.Errc != 0)
                    {
                        CommException ex = new CommException(EErrorTypes.COMMAND, cruf);
                        m_cmdHandler.OnProtocolError(ex);
                    }
                    else
                    {
                        m_cmdHandler.OnUploadProgress(cruf.FileType, cruf.FileName, 0);
                        // A new writer for every upload, so data from an earlier upload is not
                        // carried over.
                        m_stUpfile = new StringWriter();
                        SendCommand(new CmdUploadFile(cruf.Sid, cruf.FileType, cruf.FileName, m_stUpfile));
                    }
                    break;
                case ECmdID.UploadFile:
                    System.Diagnostics.Debug.Assert(cmd.Synchronized == false, "This command cannot be sent asynchronousely.");
                    cmd.UnpackResponseData(resp.Data);
                    CmdUploadFile cufl = (CmdUploadFile)cmd;
                    // Besides 0, error code 5 also lets the upload continue.
                    if (!m_bIgnoreTransferErrors && (cufl.Errc != 0 && cufl.Errc != 5))
                    {
                        CommException ex = new CommException(EErrorTypes.COMMAND, cufl);
                        m_cmdHandler.OnProtocolError(ex);
                    }
                    else
                    {
                        if (cufl.EOF)
                        {
                            m_cmdHandler.OnUploadFinished(cufl.FileType, cufl.FileName, cufl.Buffer);
                        }
                        else if (m_bCancel == true)
                        {
                            m_bCancel = false;
                            // The handler gets the partial buffer before the cancel command is
                            // sent.
                            m_cmdHandler.OnUploadCancelled(cufl.FileType, cufl.FileName, cufl.Buffer);
                            SendCommand(new CmdUploadFileCancel(SessionID));
                        }
                        else
                        {
                            // Progress is the number of characters received so far, not a
                            // percentage.
                            m_cmdHandler.OnUploadProgress(cufl.FileType, cufl.FileName, cufl.Buffer.ToString().Length);
                            // Resetting the count gives each chunk the full retry budget. The same
                            // command object is sent again for every chunk, so without the reset
                            // the chain would reach MaxNumberOfCommandRetries after a few chunks.
                            cufl.TransmissionAttemps = 0;
                            SendCommand(cufl);
                        }
                    }
                    break;
                case ECmdID.UploadFileCancel:
                    cmd.UnpackResponseData(resp.Data);
                    break;
                case ECmdID.RequestLogFileNames:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleRequestLogFileNames((CmdRequestLogFileNames)cmd);
                    break;
                case ECmdID.GetNextLogFileName:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleGetNextLogFileName((CmdGetNextLogFileName)cmd);
                    break;
                case ECmdID.DeleteLogFile:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleDeleteLogFile((CmdDeleteLogFile)cmd);
                    break;
                #region display handling
                case ECmdID.GetDisplayDimension:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleGetDisplayDimension((CmdGetDisplayDimension)cmd);
                    break;
                case ECmdID.GetDisplayState:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleGetDisplayState((CmdGetDisplayState)cmd);
                    break;
                case ECmdID.GetDisplayLine:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleGetDisplayLine((CmdGetDisplayLine)cmd);
                    break;
                case ECmdID.SetKeyState:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleSetKeyState((CmdSetKeyState)cmd);
                    break;
                #endregion
                case ECmdID.BeginRemoteControl:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleBeginRemoteControl((CmdBeginRemoteControl)cmd);
                    break;
                case ECmdID.EndRemoteControl:
                    cmd.UnpackResponseData(resp.Data);
                    m_cmdHandler.HandleEndRemoteControl((CmdEndRemoteControl)cmd);
                    break;
                } // switch
            }
            catch (System.Exception ex)
            {
                //only re-throw exception if response is not synchronized, since synchronized exception
                //are returned via member of class command
                if (!cmd.Synchronized)
                {
                    // A CommException goes on as it is, so the caller can resend on a checksum
                    // error. Others keep the original as InnerException, and the message names the
                    // command ID.
                    if (ex is CommException) throw;
                    throw new System.Exception("Error in SuperComEx::HandleResponse(...). Command: " + cmd.ID.ToString(), ex);
                }
                else
                {
                    cmd.Error = ex as CommException ?? new CommException(ECommlibErrors.INTERNAL_ERROR, cmd, ex);
                    m_bDoSyncWaitingLoop = false;
                }
            }
            finally
            {
                // Every handled response releases a waiting SendCommandSync, including the failure
                // path.
                m_bDoSyncWaitingLoop = false;
            }
        } // function
        #endregion

        #region properties

        /// <summary>
        /// Returns the communication type which has been initialized. n/a, R232, modem, TCP/IP supported.
        /// </summary>
        public CommType Type
        {
            get { return m_eCommType; }
        }

        /// <summary>
        /// Returns if the communication to the device has been esablished or not.
        /// </summary>
        public bool Connected
        {
            get { return m_bConnected; }
        }

        /// <summary>
        /// Returns the current session id. A value of zero indicates no session is currently established.
        /// </summary>
        public ushort SessionID
        {
            get { return m_nSessionID; }
        }

        /// <summary>
        /// Returns the channel id of this connection.
        /// </summary>
        public int ChannelID
        {
            get { return m_nChannelID; }
        }

        /// <summary>
        /// Sets the timeout for a command.
        /// </summary>
        public int Timeout
        {
            get { return m_nTimeout; }
            // Read whenever a command is sent, so a change applies from the next transmission on.
            set { m_nTimeout = value; }
        }

        /// <summary>
        /// Sets the flag whether to ignore transfer errors or not. Only use this if you really know what you're doing.
        /// </summary>
        public bool IgnoreTransferErrors
        {
            set { m_bIgnoreTransferErrors = value; }
        }

        /// <summary>
        /// Sets the number of retries before a command gives up resending and calls OnTimeout. This value should never be zero!
        /// </summary>
        public int MaxNumberOfCommandRetries
        {
            get { return m_nMaxNumberOfCommandRetries; }
            // Counts transmissions including the first: 3 means one send plus two resends, and 1
            // or less means no resend.
            set { m_nMaxNumberOfCommandRetries = value; }
        }

        /// <summary>
        /// Returns the current running state.
        /// </summary>
        public bool Running
        {
            get { return m_bThreadRunning; }
        }

        /// <summary>
        /// Returns the device information of the currently connected device.
        /// </summary>
        public SDeviceInfo DeviceInfo
        {
            get { return m_deviceInfo; }
        }
        #endregion

    }
}
