/*
 * Holds one selectable parameter value, either a value string with its display caption or a group
 * item marked by IsGroupItem. A plain list type collects these entries.
 */
using System.Collections.Generic;

namespace PcTool8620
{
	public class MxParameterValueDescriptor
	{
		bool m_IsGroupItem;
		string m_Value;
		string m_Caption;
		
		public MxParameterValueDescriptor()
		{
			m_IsGroupItem = false;
			m_Value = "";
			m_Caption = "";
		}
		
		/// <summary>
		/// Group items start with an empty value and caption, the same as with the default
		/// constructor.
		/// </summary>
		public MxParameterValueDescriptor(bool GroupItem)
		{
			m_IsGroupItem = GroupItem;
			m_Value = "";
			m_Caption = "";
		}
		
		public MxParameterValueDescriptor( string Value, string Caption )
		{
			m_IsGroupItem = false;
			m_Value = Value;
			m_Caption = Caption;
		}

		public bool IsGroupItem {
			get {
				return m_IsGroupItem;
			}
			set {
				m_IsGroupItem = value;
			}
		}
		
		public string Value {
			get {
				return m_Value;
			}
			set {
				m_Value = value;
			}
		}
		
		public string Caption {
			get {
				return m_Caption;
			}
			set {
				m_Caption = value;
			}
		}
	}
	
	public class MxParameterValueDescriptorList : List<MxParameterValueDescriptor>
	{
		public MxParameterValueDescriptorList()
			: base()
		{	
		}		
	}
	
}
