/*
 * Keeps a collection of device records keyed by object id and stores it in one XML file whose
 * FileStream stays open between calls. Init must run first: it opens or creates the file and sets
 * the stream that LoadFromStandardFile and SaveToStandardFile use, as do the two other loaders
 * when given the same path. Load walks the Device elements of a document, fills each device
 * through LoadDevice, and merges it into the collection according to an AddDeviceMode. Save writes
 * the collection back as attributes under MxDeviceManagement/Devices. Loads, adds and deletes
 * update m_Changed and m_LastModifiedTimestamp, while a save clears only m_Changed.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;

using FileUtils;
using CryptUtils;

using System.Media;


namespace PcTool8620
{
    /// <summary>
    /// Device Management Control (singleton pattern)
    /// Standard file name: ./Load/Standard.devices
    /// 
    /// *.devices-file structure
    /// DeviceManagement
    /// +-Devices
    /// | +-Device
    /// |   - MasterData_DeviceID
    /// |   - MasterData_SerialNumber
    /// |   - MasterData_Name
    /// |   - MasterData_Location
    /// |   - MasterData_Comment
    /// |   - ConnSerialEnabled
    /// |   - ConnSerialStandardSettings
    /// |   - ConnSerialBaudRate
    /// |   - ConnSerialStopBits
    /// |   - ConnSerialParity
    /// |   - ConnSerialFlowControl
    /// |   - ConnSerialCommunicationTimeout
    /// |   - ConnModemEnabled
    /// |   - ConnModemNumber
    /// |   - ConnModemStandardSettings
    /// |   - ConnModemConnectionTimeout
    /// |   - ConnModemCommunicationTimeout
    /// |   - ConnTcpipEnabled
    /// |   - ConnTcpipIP
    /// |   - ConnTcpipStandardSettings
    /// |   - ConnTcpipPort
    /// |   - ConnTcpipConnectionTimeout
    /// |   - ConnTcpipCommunicationTimeout
    /// |   - LoginDataPasswordOperator
    /// |   - LoginDataPasswordSpecialist
    /// |   - LoginDataPasswordMaster
    /// </summary>
    public class MxDeviceManagement : MxBase
    {
        /// <summary>
        /// Devices keyed by ObjectId; in this class only Load, AddDevice and DeleteDevice add or
        /// remove entries.
        /// </summary>
        private MxDeviceManagementDeviceCollection m_Devices;
        private string m_StandardFileName;
        /// <summary>
        /// Set true only when Init falls back to the read-only open; nothing in this class resets
        /// it.
        /// </summary>
        private bool m_FileIsReadOnly;
        /// <summary>
        /// Dirty flag set by adds, deletes, merges and backup loads, and cleared by
        /// LoadFromStandardFile and by a successful SaveToStandardFile.
        /// </summary>
        private bool m_Changed;
        /// <summary>
        /// Held open from Init onward so the file stays locked while the program runs; FileIsOpen
        /// only tests this reference for null.
        /// </summary>
        private System.IO.FileStream m_FileStreamStandardFile;
        /// <summary>
        /// Set to DateTime.Now whenever the collection is changed or reloaded; SaveToStandardFile
        /// does not touch it.
        /// </summary>
        private DateTime m_LastModifiedTimestamp;


        private FormDeviceManagement m_FormDeviceManagement;
        /// <summary>
        /// Create Class
        /// </summary>
        public MxDeviceManagement()
        {
            m_Devices = new MxDeviceManagementDeviceCollection();
            
            m_StandardFileName = "";
            m_FileStreamStandardFile = null;
            m_FileIsReadOnly = false;
            m_Changed = false;
            // Starts at construction time, not at the file's modification time.
            m_LastModifiedTimestamp = System.DateTime.Now;
        }

        public MxDeviceManagementDeviceCollection Devices
        {
            get { return m_Devices; }
        }

        public string StandardFileName
        {
            get { return m_StandardFileName; }
        }

        public bool FileIsOpen
        {
            get
            {
                // Reports only whether Init obtained a stream; within this class the reference is
                // set back to null only when the read-only fallback open also fails.
                if (m_FileStreamStandardFile != null) return true;
                else return false;
            }
        }

        public bool FileIsReadOnly
        {
            get { return m_FileIsReadOnly; }
        }

        public bool Changed
        {
            get { return m_Changed; }
            // The public setter lets callers, such as edits made on a device, mark the set as
            // unsaved.
            set { m_Changed = value; }
        }

        /// <summary>
        /// Formularinstanz der Device Management Form
        /// </summary>
        public FormDeviceManagement FormDeviceManagement
        {
            get { return m_FormDeviceManagement; }
            set { m_FormDeviceManagement = value; }
        }

        public System.DateTime LastModifiedTimestamp
        {
            get { return m_LastModifiedTimestamp; }
            set { m_LastModifiedTimestamp = value; }
        }



        // +-------------------------------------------------------------------
        // | Helpers
        // +-------------------------------------------------------------------
        /// <summary>
        /// Inizialisierung
        /// </summary>
        public void Init(string FileName)
        {
            // The name is stored before any open is attempted, so later loads, backups and saves
            // use it even if opening fails.
            m_StandardFileName = FileName;
            m_FileStreamStandardFile = null;

            if (File.Exists(FileName)) 
            {
                try
                {
					// The first attempt opens the file read-write with FileShare.Read, so other
					// processes may read the file but not write it while this stream is held.
					m_FileStreamStandardFile = new FileStream(m_StandardFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
				}
				catch
				{
					// Any failure of the first open leads to this hint and the read-only fallback,
					// whatever the cause.
					GlobalData.I.ShowHint( GlobalData.I.FormMain, GlobalData.I.LngS("Message_DeviceManagement_FileIsReadOnly_TryOpenReadOnly") );

					// Mx Device Management file is read only
					m_FileIsReadOnly = true;

					// Open Mx Device Management file read only
					try
					{
						// FileShare.ReadWrite is used here because another handle may already hold
						// the file for writing, and a narrower share mode would make this open
						// fail against that handle.
						m_FileStreamStandardFile = new FileStream(m_StandardFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					}
					catch(Exception ExcInner)
					{
						// When both opens fail, the stream stays null, so FileIsOpen is false and
						// SaveToStandardFile throws; the inner exception is kept for the caller.
						m_FileStreamStandardFile = null;

						// Exception Message
						throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_CantOpenFile"), ExcInner);
					}
				}
            }
            else 
            {
                // A missing file is created empty and held read-write, so LoadFromStandardFile
                // later sees length 0 and loads nothing; an exception here is not wrapped.
                m_FileStreamStandardFile = new FileStream(m_StandardFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            }
        }

		/// <summary>
		/// create backup copy
		/// </summary>
		public void CreateBackupFile()
		{
			CopyFilesHelper CopyHelper = new CopyFilesHelper();
			// The target name carries a timestamp with one-second resolution, so two backups made
			// within the same second get the same target name.
			CopyHelper.AddFile( new CopyFilesHelperItem( m_StandardFileName, GlobalData.I.ApplicationAutoBackupPath + Path.DirectorySeparatorChar + "AutoBackup_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss")+ ".devices" ) );
			
			// Returns the number of items that failed to copy; the two flags are passed through to
			// CopyFilesHelper unchanged.
			int iErrors = CopyHelper.CopyFiles(true, false);

			if(iErrors > 0)
			{
				string Text = GlobalData.I.LngS("Error_CopyAutoBackupFileDevices_ErrorsOccured");

				// Each failed item's error text goes on its own line under the localized heading,
				// and it is reported through ShowError instead of thrown, so the caller carries
				// on.
				foreach(CopyFilesHelperItem CopyHelperItem in CopyHelper.Files)
				{
					if(CopyHelperItem.ErrorOccured)
					{
						Text += "\r\n" + CopyHelperItem.ErrorText;
					}
				}

				GlobalData.I.ShowError(null, Text);
			}
		}

        /// <summary>
        /// load from standard file
        /// </summary>
        public void LoadFromStandardFile()
        {
            // Clearing before the file check means a missing file leaves an empty, unchanged
            // collection.
            m_Devices.Clear();
            m_Changed = false;

			// Load only valid *.devices files
			if(File.Exists( m_StandardFileName) )
			{
				// Device Management file valid
				if( m_FileStreamStandardFile.Length == 0)
				{
					// New Device Management file without data: nothing to load
				}
				else
				{
					try
					{
						XmlDocument Doc = new XmlDocument();
						// Rewinds the shared stream, because an earlier load or save may have left
						// its position at the end.
						m_FileStreamStandardFile.Seek(0, SeekOrigin.Begin);
						Doc.Load(m_FileStreamStandardFile);
						// The collection was just cleared, so AddWithoutCondition adds every
						// Device element in the file.
						Load(Doc, AddDeviceMode.AddWithoutCondition);
					}
					catch(Exception ExcInner)
					{
						// Unlike the other loaders, the wrapping message is the file path rather
						// than localized text.
						throw new Exception( m_StandardFileName, ExcInner);
					}
				}

				// Load sets m_Changed for every device it adds, so it is reset here because the
				// collection now matches the file.
				m_Changed = false;
				m_LastModifiedTimestamp = System.DateTime.Now;
			}
			else
			{
				// Device Management file not valid


			}
        }

		/// <summary>
		/// load from file
		/// </summary>
		/// <param name="FileName"></param>
		public void LoadFromAutoBackupFile(string FileName)
		{			
			try
			{
				// Allow loading from auto backup file
				if( File.Exists( FileName ) )
				{
					XmlDocument Doc = new XmlDocument();

					// If FileName = standard file name the StandardFileStream must be used to
					// get this file loaded. (because this file normally is locked by FileStream)
					// Otherwise no change or modification takes place in the standard file
					if( FileName.ToLower() == m_StandardFileName.ToLower() )
					{
						// The path comparison is case-insensitive through ToLower; the rewind is
						// needed because this stream's position is shared with saves and other
						// loads.
						m_FileStreamStandardFile.Seek(0, SeekOrigin.Begin);
						Doc.Load(m_FileStreamStandardFile);
						// Clearing only after Doc.Load succeeds means a parse error leaves the
						// current devices in place.
						m_Devices.Clear();
						Load(Doc, AddDeviceMode.AddWithoutCondition);
					}
					else
					{
						Doc.Load(FileName);
						m_Devices.Clear();
						Load(Doc, AddDeviceMode.AddWithoutCondition);
					}

					// Set to true so the restored devices count as unsaved until
					// SaveToStandardFile writes them to the standard file.
					m_Changed = true;
					m_LastModifiedTimestamp = System.DateTime.Now;

				}
				else
				{
					// File not valid
					return;
				}
			}
			catch (Exception ExcInner)
			{
				// Exception message
				throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_LoadFromBackupFileError"), ExcInner);
			}

		}



		/// <summary>
		/// Import from file
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="AddMode"></param>
		public void LoadFromImportFile(string FileName, AddDeviceMode AddMode)
		{			
			try
			{
				// Allow loading from import file
				if( File.Exists( FileName ) )
				{
					XmlDocument Doc = new XmlDocument();

					// If FileName = standard file name the StandardFileStream must be used to
					// get this file loaded. (because this file normally is locked by FileStream)
					// Otherwise no change or modification takes place in the standard file
					if( FileName.ToLower() == m_StandardFileName.ToLower() )
					{
							// No Clear here: an import merges into the current collection
							// according to AddMode, and m_Changed is set only by the devices Load
							// actually adds.
							m_FileStreamStandardFile.Seek(0, SeekOrigin.Begin);
							Doc.Load(m_FileStreamStandardFile);
							Load(Doc, AddMode);

					}
					else
					{
						// Doc.Load may throw for unreadable or malformed XML; that exception is
						// wrapped with the import error text below.
						Doc.Load(FileName);
						Load(Doc, AddMode);
					}
				}
				else
				{
					// File not valid
					return;
				}
			}
			catch (Exception ExcInner)
			{
				// Exception message
				throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_LoadFromImportFileError"), ExcInner);
			}

		}

		/// <summary>
		/// Load data from xml file
		/// </summary>
		/// <param name="Doc"></param>
		/// <param name="AddMode"></param>
		private void Load(XmlDocument Doc, AddDeviceMode AddMode)
        {
            try
            {
				// New Devivce Flag
				foreach (KeyValuePair<int, MxDeviceManagementDevice> Device in m_Devices) 
				{
					// Clears the flag on devices already held, so only devices from this document
					// are marked new. Duplicate checks with SkipNewDevices then compare incoming
					// devices only with earlier entries. Example: an empty collection and a file
					// with two Device elements sharing ID and serial gives two added devices even
					// under SkipDuplicates, because the first one's match is new and skipped.
					Device.Value.IsNewDevice = false;
				}

				// Read XML Element
				XmlNode NodeDeviceManagement = Doc.DocumentElement;
				// A document with any other root element returns without a change; for
				// LoadFromStandardFile this leaves an empty collection.
				if(NodeDeviceManagement.Name != "MxDeviceManagement")
				{
					// Unknown file type
					return;
				}

				XmlNode NodeDevices = NodeDeviceManagement["Devices"];
                // A missing Devices element is raised here and wrapped in the load error below.
                if (NodeDevices == null) throw new Exception(GlobalData.I.LngS("Error_XML_ElementNotFound", "Devices"));

				// Devices added before a failing element stay in the collection, because the
				// exception leaves the loop partway through.
				foreach (XmlNode NodeDevice in NodeDevices.ChildNodes)
				{
					// Comments, whitespace and elements with other names are skipped.
					if (NodeDevice.NodeType == XmlNodeType.Element && NodeDevice.Name == "Device")
					{
						MxDeviceManagementDevice Device = new MxDeviceManagementDevice(this);
						LoadDevice(Doc, NodeDevice, Device);
						
						// New Devivce Flag
						Device.IsNewDevice = true;
						// The device starts unmodified after its fields were filled from the file.
						Device.Changed = false;

						// Add Node
						MxDeviceManagementDeviceCollection ExistingDevices = this.GetDevices(Device.MasterData_DeviceID, Device.MasterData_SerialNumber, true);

						// Duplicates are matched on DeviceID and SerialNumber together, as exact,
						// case-sensitive strings.
						if(ExistingDevices.Count > 0)
						{
							switch(AddMode)
							{
								case AddDeviceMode.AddWithoutCondition:
								// AddWithoutCondition keeps both the old entries and the incoming
								// device.
								m_Devices.Add( Device.ObjectId, Device );
								m_Changed = true;
								m_LastModifiedTimestamp = System.DateTime.Now;
								break;

								case AddDeviceMode.AddAndRemoveExistingDuplicates:
								foreach (KeyValuePair<int, MxDeviceManagementDevice> ExistingDevicePair in ExistingDevices) 
								{
									// Every earlier match is removed before the incoming device is
									// added, so one file entry can replace several old ones.
									m_Devices.Remove( ExistingDevicePair.Value.ObjectId );
								}
								m_Devices.Add( Device.ObjectId, Device );
								m_Changed = true;
								m_LastModifiedTimestamp = System.DateTime.Now;
								break;

								// The built device is dropped, and neither m_Changed nor the
								// timestamp is touched.
								case AddDeviceMode.SkipDuplicates:
								// Nothing - just skip and do not add this device
								break;
							}
						}
						else
						{
							// Devices with no earlier match are added in every mode.
							m_Devices.Add( Device.ObjectId, Device );
							m_Changed = true;
							m_LastModifiedTimestamp = System.DateTime.Now;
						}
					}
				}

			}
			catch (Exception Exc)
			{
				// Exception message
				throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_LoadFromFileError"), Exc);
			}

		}

		/// <summary>
		/// Load a single device from its xml node
		/// </summary>
		/// <param name="Doc"></param>
		/// <param name="NodeDevice"></param>
		/// <param name="Device"></param>
		private void LoadDevice(XmlDocument Doc, XmlNode NodeDevice, MxDeviceManagementDevice Device)
		{
			try
			{
				// Each missing attribute becomes an empty string; values are kept as strings and
				// not checked or parsed here.
				Device.MasterData_DeviceID					= GetOptionalXmlAttribute(NodeDevice, "MasterData_DeviceID",			"");
				Device.MasterData_SerialNumber				= GetOptionalXmlAttribute(NodeDevice, "MasterData_SerialNumber",		"");
				Device.MasterData_Name						= GetOptionalXmlAttribute(NodeDevice, "MasterData_Name",				"");
				Device.MasterData_Location					= GetOptionalXmlAttribute(NodeDevice, "MasterData_Location",			"");
				Device.MasterData_Comment					= GetOptionalXmlAttribute(NodeDevice, "MasterData_Comment",				"");
				Device.ConnSerialEnabled					= GetOptionalXmlAttribute(NodeDevice, "ConnSerialEnabled",				"");
				Device.ConnSerialStandardSettings			= GetOptionalXmlAttribute(NodeDevice, "ConnSerialStandardSettings",		"");
				Device.ConnSerialBaudRate					= GetOptionalXmlAttribute(NodeDevice, "ConnSerialBaudRate",				"");
				Device.ConnSerialStopBits					= GetOptionalXmlAttribute(NodeDevice, "ConnSerialStopBits",				"");
				Device.ConnSerialParity						= GetOptionalXmlAttribute(NodeDevice, "ConnSerialParity",				"");
				Device.ConnSerialFlowControl				= GetOptionalXmlAttribute(NodeDevice, "ConnSerialFlowControl",			"");
				Device.ConnSerialCommunicationTimeout		= GetOptionalXmlAttribute(NodeDevice, "ConnSerialCommunicationTimeout",	"");
				Device.ConnModemEnabled						= GetOptionalXmlAttribute(NodeDevice, "ConnModemEnabled",				"");
				Device.ConnModemNumber						= GetOptionalXmlAttribute(NodeDevice, "ConnModemNumber",				"");
				Device.ConnModemStandardSettings			= GetOptionalXmlAttribute(NodeDevice, "ConnModemStandardSettings",		"");
				Device.ConnModemConnectionTimeout			= GetOptionalXmlAttribute(NodeDevice, "ConnModemConnectionTimeout",		"");
				Device.ConnModemCommunicationTimeout		= GetOptionalXmlAttribute(NodeDevice, "ConnModemCommunicationTimeout",	"");
				Device.ConnTcpipEnabled						= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipEnabled",				"");
				Device.ConnTcpipIP							= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipIP",					"");
				Device.ConnTcpipStandardSettings			= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipStandardSettings",		"");
				Device.ConnTcpipPort						= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipPort",					"");
				Device.ConnTcpipConnectionTimeout			= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipConnectionTimeout",		"");
				Device.ConnTcpipCommunicationTimeout		= GetOptionalXmlAttribute(NodeDevice, "ConnTcpipCommunicationTimeout",	"");

				string LoginDataPasswordOperatorCipherBase64	= GetOptionalXmlAttribute(NodeDevice, "LoginDataPasswordOperator",		"");
				string LoginDataPasswordSpecialistCipherBase64	= GetOptionalXmlAttribute(NodeDevice, "LoginDataPasswordSpecialist",		"");
				string LoginDataPasswordMasterCipherBase64		= GetOptionalXmlAttribute(NodeDevice, "LoginDataPasswordMaster",			"");

				// Preset to empty so that a failed decode leaves an empty password rather than the
				// stored cipher text.
				Device.LoginDataPasswordOperator				= "";
				Device.LoginDataPasswordSpecialist				= "";
				Device.LoginDataPasswordMaster					= "";


				// Decode crypted strings (ignore errors)
				try
				{
					// Each decode has its own try, so one bad value does not block the other two;
					// an empty attribute is still passed to DecodeString.
					Device.LoginDataPasswordOperator				= CryptUtilsTripleDES.DecodeString( LoginDataPasswordOperatorCipherBase64);
				}
				catch
				{
				}
				try
				{
					Device.LoginDataPasswordSpecialist			= CryptUtilsTripleDES.DecodeString(LoginDataPasswordSpecialistCipherBase64 );
				}
				catch
				{
				}
				try
				{
					Device.LoginDataPasswordMaster				= CryptUtilsTripleDES.DecodeString(LoginDataPasswordMasterCipherBase64 );
				}
				catch
				{
				}
			}
			catch (Exception Exc)
			{
				// Exception message
				throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_LoadFromFileDeviceError"), Exc);
			}

		}






        public void SaveToStandardFile()
        {
            try
            {
                // Throws when Init gave no stream. In the read-only case the stream is open for
                // reading only, so SetLength fails below and the save error is raised.
                if (!FileIsOpen) throw new Exception("Error in MxDeviceManagement.SaveToStandardFile(): File is not open.");

                XmlDocument Doc = new XmlDocument();
                // The whole document is built in memory first, so an error in Save leaves the file
                // unchanged.
                Save(Doc);

				// Truncating clears the old content, so a shorter document leaves no old bytes
				// behind, and it also moves the stream position back to the start.
				m_FileStreamStandardFile.SetLength(0);
                Doc.Save(m_FileStreamStandardFile);
				// Flush writes the buffered bytes while the stream stays open and locked.
				m_FileStreamStandardFile.Flush();

                // The timestamp is left as it was; only the dirty flag is cleared.
                m_Changed = false;
            }
            catch (Exception Exc)
            {
                // Exception message
                throw new Exception( GlobalData.I.LngS("Error_DeviceManagement_SaveToFileError"), Exc);
            }
        }

        /// <summary>
        /// Save data to xml file
        /// </summary>
        /// <param name="Doc"></param>
        private void Save(XmlDocument Doc)
        {
            try
            {
                // DeviceManagement
                XmlNode NodeDeviceManagement = Doc.CreateElement("MxDeviceManagement");
                Doc.AppendChild(NodeDeviceManagement);
                // Load checks only the root name and never reads this Version attribute.
                SetXmlAttribute(Doc, NodeDeviceManagement, "Version", "A.00");

                // Devices
                XmlNode NodeDevices = Doc.CreateElement("Devices");
                NodeDeviceManagement.AppendChild(NodeDevices);

                    foreach( KeyValuePair<int, MxDeviceManagementDevice> Device in m_Devices)
                    {
                        XmlNode NodeDevice = Doc.CreateElement("Device");
                        NodeDevices.AppendChild(NodeDevice);

						SetXmlAttribute(Doc, NodeDevice, "MasterData_DeviceID",				Device.Value.MasterData_DeviceID);
						SetXmlAttribute(Doc, NodeDevice, "MasterData_SerialNumber",			Device.Value.MasterData_SerialNumber);
						SetXmlAttribute(Doc, NodeDevice, "MasterData_Name",					Device.Value.MasterData_Name);
						SetXmlAttribute(Doc, NodeDevice, "MasterData_Location",				Device.Value.MasterData_Location);
						SetXmlAttribute(Doc, NodeDevice, "MasterData_Comment",				Device.Value.MasterData_Comment);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialEnabled",				Device.Value.ConnSerialEnabled);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialStandardSettings",		Device.Value.ConnSerialStandardSettings);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialBaudRate",				Device.Value.ConnSerialBaudRate);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialStopBits",				Device.Value.ConnSerialStopBits);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialParity",				Device.Value.ConnSerialParity);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialFlowControl",			Device.Value.ConnSerialFlowControl);
						SetXmlAttribute(Doc, NodeDevice, "ConnSerialCommunicationTimeout",	Device.Value.ConnSerialCommunicationTimeout);
						SetXmlAttribute(Doc, NodeDevice, "ConnModemEnabled",				Device.Value.ConnModemEnabled);
						SetXmlAttribute(Doc, NodeDevice, "ConnModemNumber",					Device.Value.ConnModemNumber);
						SetXmlAttribute(Doc, NodeDevice, "ConnModemStandardSettings",		Device.Value.ConnModemStandardSettings);
						SetXmlAttribute(Doc, NodeDevice, "ConnModemConnectionTimeout",		Device.Value.ConnModemConnectionTimeout);
						SetXmlAttribute(Doc, NodeDevice, "ConnModemCommunicationTimeout",	Device.Value.ConnModemCommunicationTimeout);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipEnabled",				Device.Value.ConnTcpipEnabled);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipIP",						Device.Value.ConnTcpipIP);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipStandardSettings",		Device.Value.ConnTcpipStandardSettings);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipPort",					Device.Value.ConnTcpipPort);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipConnectionTimeout",		Device.Value.ConnTcpipConnectionTimeout);
						SetXmlAttribute(Doc, NodeDevice, "ConnTcpipCommunicationTimeout",	Device.Value.ConnTcpipCommunicationTimeout);

						// Each password goes through EncodeString for every device, empty ones
						// included, and the result is written as the attribute value.
						SetXmlAttribute( Doc, NodeDevice, "LoginDataPasswordOperator",			CryptUtilsTripleDES.EncodeString( Device.Value.LoginDataPasswordOperator ) );
						SetXmlAttribute( Doc, NodeDevice, "LoginDataPasswordSpecialist",		CryptUtilsTripleDES.EncodeString( Device.Value.LoginDataPasswordSpecialist ) );
						SetXmlAttribute( Doc, NodeDevice, "LoginDataPasswordMaster",			CryptUtilsTripleDES.EncodeString( Device.Value.LoginDataPasswordMaster ) );
					}
            }
            catch (Exception ExcInner)
            {
                // The message names the declaring type and the method where the inner exception
                // was raised, taken from TargetSite.
                throw new Exception( GlobalData.I.LngS("Error_Exception_ContextProcedure", ExcInner.TargetSite.DeclaringType + "." + ExcInner.TargetSite.Name), ExcInner );
            }

        }


		/// <summary>
		/// Get all devices with Device ID und Serial Number
		/// SkipNewDevices = true inhibits iteration through NewDevices
		/// </summary>
		/// <param name="DeviceID"></param>
		/// <param name="SerialNumber"></param>
		/// <param name="SkipNewDevices"></param>
		public MxDeviceManagementDeviceCollection GetDevices(string DeviceID, string SerialNumber, bool SkipNewDevices)
		{
			MxDeviceManagementDeviceCollection RetVal = new MxDeviceManagementDeviceCollection();

            foreach (KeyValuePair<int, MxDeviceManagementDevice> DevicePair in m_Devices )
			{
				// Uses exact, case-sensitive string equality on both fields.
				if( DevicePair.Value.MasterData_DeviceID == DeviceID && DevicePair.Value.MasterData_SerialNumber == SerialNumber)
				{
					// Should this device be skipped?
					if( DevicePair.Value.IsNewDevice && SkipNewDevices == true)
					{
						continue;
					}

					RetVal.Add( DevicePair.Value.ObjectId, DevicePair.Value );
				}
			}

			return RetVal;
		}

		/// <summary>
		/// Get unique device otherwise null
		/// </summary>
		public MxDeviceManagementDevice GetUniqueDevice(string DeviceID, string SerialNumber)
		{
			MxDeviceManagementDeviceCollection FoundDevices = new MxDeviceManagementDeviceCollection();
			MxDeviceManagementDevice RetVal = null;

            foreach (KeyValuePair<int, MxDeviceManagementDevice> DevicePair in m_Devices)
			{
				if( DevicePair.Value.MasterData_DeviceID == DeviceID && 
					DevicePair.Value.MasterData_SerialNumber == SerialNumber)
				{
					FoundDevices.Add( DevicePair.Value.ObjectId, DevicePair.Value );
					RetVal = DevicePair.Value;
				}
			}

			// Zero or two and more matches give null, and exactly one gives that device; unlike
			// GetDevices, IsNewDevice is not checked here.
			if(FoundDevices.Count != 1) return null;

			return RetVal;
		}

		/// <summary>
		/// Lösche Device
		/// </summary>
		public void DeleteDevice(int DeviceObjectID)
        {
			// An unknown id is ignored and leaves the flags unchanged.
			if( m_Devices.ContainsKey( DeviceObjectID) )
			{
				m_Devices.Remove(DeviceObjectID);
				m_Changed = true;
				m_LastModifiedTimestamp = System.DateTime.Now;
			}
        }

        /// <summary>
        /// Füge Device hinzu
        /// </summary>
        public MxDeviceManagementDevice AddDevice()
        {
            MxDeviceManagementDevice Device = new MxDeviceManagementDevice(this);

            Device.MasterData_Name = GlobalData.I.LngS("DeviceManagement_NewDevice_DefaultName");
            // The standard-settings values are copied from the application settings when the
            // device is created, so later changes to those settings do not reach it.
            Device.ConnSerialStandardSettings = GlobalData.I.AppSettings.GetSettingValue("DeviceSerialConnUseDefaultSettings");
            Device.ConnModemStandardSettings = GlobalData.I.AppSettings.GetSettingValue("DeviceModemConnUseDefaultSettings");
            Device.ConnTcpipStandardSettings = GlobalData.I.AppSettings.GetSettingValue("DeviceTcpipConnUseDefaultSettings");
            // The device itself starts unmodified, while the manager is marked changed because the
            // set has grown.
            Device.Changed = false;

			m_Devices.Add( Device.ObjectId, Device );
            m_Changed = true;
			m_LastModifiedTimestamp = System.DateTime.Now;

            return Device;
        }
    }
}
