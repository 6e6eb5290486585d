/*
 * Holds the editable record of one managed device: master data, serial, modem and TCP/IP
 * connection settings, and three login passwords, all stored as strings. Every public setter of
 * these values compares the old and new value and raises the Changed flag on any difference; this
 * class never clears the flag, only the Changed setter can. CopyProperties copies the stored
 * values to another instance by writing its fields, which bypasses the target's setters and leaves
 * its Changed flag as it was. A device is also linked to a tree list node, and devices can be
 * gathered in a dictionary keyed by an int.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
namespace PcTool8620
{
    public class MxDeviceManagementDevice : MxBase
    {
        private MxDeviceManagement m_Parent;

        /// <summary>
        /// Starts null and is set only from outside through TreeListNodeDeviceManagement.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode m_TreeListNodeDeviceManagement;
        /// <summary>
        /// Dirty flag: CheckChangedState only ever sets it to true, so it stays true until a caller
        /// resets it through Changed.
        /// </summary>
        private bool m_Changed;
        /// <summary>
        /// Every new instance starts as true; this class never clears it, callers do that through
        /// IsNewDevice.
        /// </summary>
        private bool m_IsNewDevice;
        private string m_MasterData_DeviceID;
        private string m_MasterData_SerialNumber;
        private string m_MasterData_Name;
        private string m_MasterData_Location;
        private string m_MasterData_Comment;
        /// <summary>
        /// Enabled and standard-settings values for each connection kind are kept as strings, with
        /// the constructor using "0" and "1".
        /// </summary>
        private string m_ConnSerialEnabled;
        private string m_ConnSerialStandardSettings;
        private string m_ConnSerialBaudRate;
        private string m_ConnSerialStopBits;
        private string m_ConnSerialParity;
        private string m_ConnSerialFlowControl;
        private string m_ConnSerialCommunicationTimeout;
        private string m_ConnModemEnabled;
        private string m_ConnModemNumber;
        private string m_ConnModemStandardSettings;
        private string m_ConnModemConnectionTimeout;
        private string m_ConnModemCommunicationTimeout;
        private string m_ConnTcpipEnabled;
        private string m_ConnTcpipIP;
        private string m_ConnTcpipStandardSettings;
        private string m_ConnTcpipPort;
        private string m_ConnTcpipConnectionTimeout;
        private string m_ConnTcpipCommunicationTimeout;

        /// <summary>
        /// Held as strings like the other values and copied by CopyProperties along with them.
        /// </summary>
        private string m_LoginDataPasswordOperator;
        private string m_LoginDataPasswordSpecialist;
        private string m_LoginDataPasswordMaster;

        /// <summary>
        /// Only the enabled and standard-settings values get defaults; every other value stays null
        /// until a setter or CopyProperties writes it.
        /// </summary>
        public MxDeviceManagementDevice(MxDeviceManagement Parent)
        {
            m_Parent = Parent;

            m_TreeListNodeDeviceManagement = null;
            m_Changed = false;
            m_IsNewDevice = true;
            // Each connection kind starts disabled ("0") with standard settings on ("1"); setting
            // them here through the fields keeps a fresh device from starting with Changed raised.
            m_ConnSerialEnabled = "0";
            m_ConnSerialStandardSettings = "1";
            m_ConnModemEnabled = "0";
            m_ConnModemStandardSettings = "1";
            m_ConnTcpipEnabled = "0";
            m_ConnTcpipStandardSettings = "1";

        }
        public TreeListNode TreeListNodeDeviceManagement { get { return m_TreeListNodeDeviceManagement; } set { m_TreeListNodeDeviceManagement = value; } }
        public bool Changed { get { return m_Changed; } set { m_Changed = value; } }
        /// <summary>
        /// Uses ordinary string equality, so going from null to "" counts as a change, while
        /// setting the same value again leaves the flag alone.
        /// </summary>
        private void CheckChangedState(string CurrentValue, string NewValue)
        {
            if (CurrentValue != NewValue) m_Changed = true;
        }
        public bool IsNewDevice { get { return m_IsNewDevice; } set { m_IsNewDevice = value; } }
        /// <summary>
        /// Each setter calls CheckChangedState with the old value before storing the new one;
        /// storing first would compare the value with itself and never mark a change.
        /// </summary>
        public string MasterData_DeviceID { get { return m_MasterData_DeviceID; } set { CheckChangedState(m_MasterData_DeviceID, value); m_MasterData_DeviceID = value; } }
        public string MasterData_SerialNumber { get { return m_MasterData_SerialNumber; } set { CheckChangedState(m_MasterData_SerialNumber, value); m_MasterData_SerialNumber = value; } }
        public string MasterData_Name { get { return m_MasterData_Name; } set { CheckChangedState(m_MasterData_Name, value); m_MasterData_Name = value; } }
        public string MasterData_Location { get { return m_MasterData_Location; } set { CheckChangedState(m_MasterData_Location, value); m_MasterData_Location = value; } }
        public string MasterData_Comment { get { return m_MasterData_Comment; } set { CheckChangedState(m_MasterData_Comment, value); m_MasterData_Comment = value; } }
        /// <summary>
        /// Connection setters follow the same pattern; baud rate, port and timeout strings are
        /// neither parsed nor checked here.
        /// </summary>
        public string ConnSerialEnabled { get { return m_ConnSerialEnabled; } set { CheckChangedState(m_ConnSerialEnabled, value); m_ConnSerialEnabled = value; } }
        public string ConnSerialStandardSettings { get { return m_ConnSerialStandardSettings; } set { CheckChangedState(m_ConnSerialStandardSettings, value); m_ConnSerialStandardSettings = value; } }
        public string ConnSerialBaudRate { get { return m_ConnSerialBaudRate; } set { CheckChangedState(m_ConnSerialBaudRate, value); m_ConnSerialBaudRate = value; } }
        public string ConnSerialStopBits { get { return m_ConnSerialStopBits; } set { CheckChangedState(m_ConnSerialStopBits, value); m_ConnSerialStopBits = value; } }
        public string ConnSerialParity { get { return m_ConnSerialParity; } set { CheckChangedState(m_ConnSerialParity, value); m_ConnSerialParity = value; } }
        public string ConnSerialFlowControl { get { return m_ConnSerialFlowControl; } set { CheckChangedState(m_ConnSerialFlowControl, value); m_ConnSerialFlowControl = value; } }
        public string ConnSerialCommunicationTimeout { get { return m_ConnSerialCommunicationTimeout; } set { CheckChangedState(m_ConnSerialCommunicationTimeout, value); m_ConnSerialCommunicationTimeout = value; } }
        public string ConnModemEnabled { get { return m_ConnModemEnabled; } set { CheckChangedState(m_ConnModemEnabled, value); m_ConnModemEnabled = value; } }
        public string ConnModemNumber { get { return m_ConnModemNumber; } set { CheckChangedState(m_ConnModemNumber, value); m_ConnModemNumber = value; } }
        public string ConnModemStandardSettings { get { return m_ConnModemStandardSettings; } set { CheckChangedState(m_ConnModemStandardSettings, value); m_ConnModemStandardSettings = value; } }
        public string ConnModemConnectionTimeout { get { return m_ConnModemConnectionTimeout; } set { CheckChangedState(m_ConnModemConnectionTimeout, value); m_ConnModemConnectionTimeout = value; } }
        public string ConnModemCommunicationTimeout { get { return m_ConnModemCommunicationTimeout; } set { CheckChangedState(m_ConnModemCommunicationTimeout, value); m_ConnModemCommunicationTimeout = value; } }
        public string ConnTcpipEnabled { get { return m_ConnTcpipEnabled; } set { CheckChangedState(m_ConnTcpipEnabled, value); m_ConnTcpipEnabled = value; } }
        public string ConnTcpipIP { get { return m_ConnTcpipIP; } set { CheckChangedState(m_ConnTcpipIP, value); m_ConnTcpipIP = value; } }
        public string ConnTcpipStandardSettings { get { return m_ConnTcpipStandardSettings; } set { CheckChangedState(m_ConnTcpipStandardSettings, value); m_ConnTcpipStandardSettings = value; } }
        public string ConnTcpipPort { get { return m_ConnTcpipPort; } set { CheckChangedState(m_ConnTcpipPort, value); m_ConnTcpipPort = value; } }
        public string ConnTcpipConnectionTimeout { get { return m_ConnTcpipConnectionTimeout; } set { CheckChangedState(m_ConnTcpipConnectionTimeout, value); m_ConnTcpipConnectionTimeout = value; } }
        public string ConnTcpipCommunicationTimeout { get { return m_ConnTcpipCommunicationTimeout; } set { CheckChangedState(m_ConnTcpipCommunicationTimeout, value); m_ConnTcpipCommunicationTimeout = value; } }
        /// <summary>
        /// Changing any password marks the device as changed just like the other values.
        /// </summary>
        public string LoginDataPasswordOperator { get { return m_LoginDataPasswordOperator; } set { CheckChangedState(m_LoginDataPasswordOperator, value); m_LoginDataPasswordOperator = value; } }
        public string LoginDataPasswordSpecialist { get { return m_LoginDataPasswordSpecialist; } set { CheckChangedState(m_LoginDataPasswordSpecialist, value); m_LoginDataPasswordSpecialist = value; } }
        public string LoginDataPasswordMaster { get { return m_LoginDataPasswordMaster; } set { CheckChangedState(m_LoginDataPasswordMaster, value); m_LoginDataPasswordMaster = value; } }

        /// <summary>
        /// Copies every master data, connection and login value to Target, and does nothing for a
        /// null Target. Because the fields are written directly, Target.Changed is not raised; the
        /// parent link, tree node, Changed and IsNewDevice are not copied at all.
        /// </summary>
        public void CopyProperties(MxDeviceManagementDevice Target)
        {
            if (Target == null) return;
            Target.m_MasterData_DeviceID = m_MasterData_DeviceID;
            Target.m_MasterData_SerialNumber = m_MasterData_SerialNumber;
            Target.m_MasterData_Name = m_MasterData_Name;
            Target.m_MasterData_Location = m_MasterData_Location;
            Target.m_MasterData_Comment = m_MasterData_Comment;

            Target.m_ConnSerialEnabled = m_ConnSerialEnabled;
            Target.m_ConnSerialStandardSettings = m_ConnSerialStandardSettings;
            Target.m_ConnSerialBaudRate = m_ConnSerialBaudRate;
            Target.m_ConnSerialStopBits = m_ConnSerialStopBits;
            Target.m_ConnSerialParity = m_ConnSerialParity;
            Target.m_ConnSerialFlowControl = m_ConnSerialFlowControl;
            Target.m_ConnSerialCommunicationTimeout = m_ConnSerialCommunicationTimeout;

            Target.m_ConnModemEnabled = m_ConnModemEnabled;
            Target.m_ConnModemNumber = m_ConnModemNumber;
            Target.m_ConnModemStandardSettings = m_ConnModemStandardSettings;
            // Sits among the modem fields but copies the TCP/IP port; every connection field is
            // still copied exactly once.
            Target.m_ConnTcpipPort = m_ConnTcpipPort;
            Target.m_ConnModemConnectionTimeout = m_ConnModemConnectionTimeout;
            Target.m_ConnModemCommunicationTimeout = m_ConnModemCommunicationTimeout;

            Target.m_ConnTcpipEnabled = m_ConnTcpipEnabled;
            Target.m_ConnTcpipIP = m_ConnTcpipIP;
            Target.m_ConnTcpipStandardSettings = m_ConnTcpipStandardSettings;
            Target.m_ConnTcpipConnectionTimeout = m_ConnTcpipConnectionTimeout;
            Target.m_ConnTcpipCommunicationTimeout = m_ConnTcpipCommunicationTimeout;

            Target.m_LoginDataPasswordOperator = m_LoginDataPasswordOperator;
            Target.m_LoginDataPasswordSpecialist = m_LoginDataPasswordSpecialist;
            Target.m_LoginDataPasswordMaster = m_LoginDataPasswordMaster;
        }
    }
    /// <summary>
    /// Adds nothing to Dictionary; the meaning of the int key is set by the code that fills it.
    /// </summary>
    public class MxDeviceManagementDeviceCollection : Dictionary<int, MxDeviceManagementDevice>
    {
        public MxDeviceManagementDeviceCollection()
            : base()
        {
        }
    }
}
