/*
 * Describes one end of a data link: where it connects (nothing, an input, an output or a module
 * output), the strings naming its link type, IO group, IO and slot, and the captions shown for it.
 * Every constructor runs Init first and then applies its arguments, so an argument overrides the
 * matching default. Source and DataLinkType are fixed after construction, while the rest can be
 * set later.
 */
namespace PcTool8620 {
	public class MxDataLinkDescriptor {
		#region enum
		public enum DLDSource {
			NotConnected,
			Input,
			Output,
			ModuleOutput
		}		
		#endregion
		#region construct/destruct
		public MxDataLinkDescriptor() {
			Init();
		}
		public MxDataLinkDescriptor(DLDSource Source) {
			Init();
			m_Source = Source;
		}
		public MxDataLinkDescriptor(DLDSource Source, string DataLinkType) {
			Init();
			m_Source = Source;
			m_DataLinkType = DataLinkType;
		}
		/// <summary>
		/// Resets everything to the not-connected state with empty identifiers. Each construction
		/// therefore calls GlobalData.I.LngS to get the caption.
		/// </summary>
		private void Init() {
            m_Source = DLDSource.NotConnected;
			m_DataLinkType = "";
			m_IOGroupType = "";
			m_IOID = "";
            m_SlotID = "";
            // Even when a constructor passes Input or Output, Caption keeps this not-connected
            // text until it is set.
            m_Caption = GlobalData.I.LngS("Project_Caption_ModuleIONotConnected");
		}
		#endregion construct/destruct
		#region private data members
		private DLDSource m_Source;
		private string m_DataLinkType;
		private string m_IOGroupType;
		private string m_IOID;
        private string m_SlotID;
		
		private string m_Caption;
		/// <summary>
		/// Init does not touch these two captions, so they stay null until assigned.
		/// </summary>
		private string m_Caption_IOType;
		private string m_Caption_IOLabel;
		#endregion private data member
		#region properties
		/// <summary>
		/// Read-only, so a descriptor's source can only be chosen through a constructor.
		/// </summary>
		public DLDSource Source {
			get {
				return m_Source;
			}
		}
		public string DataLinkType {
			get {
				return m_DataLinkType;
			}
		}
		public string IOGroupType {
			set {
				m_IOGroupType = value;
			}
			get {
				return m_IOGroupType;
			}
		}
		public string IOID {
			set {
				m_IOID = value;
			}
			get {
				return m_IOID;
			}
		}
        public string SlotID {
			set {
				m_SlotID = value;
			}
			get {
				return m_SlotID;
			}
		}       
		public string Caption {
			set {
				m_Caption = value;
			}
			get {
				return m_Caption;
			}
		}
		public string Caption_IOType {
			set {
				m_Caption_IOType = value;
			}
			get {
				return m_Caption_IOType;
			}
		}
		public string Caption_IOLabel {
			set {
				m_Caption_IOLabel = value;
			}
			get {
				return m_Caption_IOLabel;
			}
		}
		#endregion end properties
	} // MxDataLinkDescriptor
} // PcTool8620
