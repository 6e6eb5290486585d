/*
 * Builds the project-side common settings from a loaded MxDD file: MxCommonSettings.InitFromMxDD
 * walks each definition node, wraps it in an MxCommonSettingsNode, fills that node's parameters
 * from the definition, and stores it under the definition's node name. Each node also creates its
 * editing form on first access and keeps it afterwards.
 */
using System.Collections.Generic;

namespace PcTool8620
{
	public class MxCommonSettingsNode : MxProjectBase
	{
		private MxDDCommonSettingsNode m_MxDDCommonSettingsNode;
		private MxParameters m_MxParameters;
		private FormProjectGeneric m_FormProjectGeneric;

		public MxCommonSettingsNode(MxProjectBase Parent, MxDDCommonSettingsNode Node)
			: base(Parent)
		{
			m_MxDDCommonSettingsNode = Node;
			m_MxParameters = new MxParameters(this);
			m_FormProjectGeneric = null;
		}
		public MxDDCommonSettingsNode MxDDCommonSettingsNode { get { return m_MxDDCommonSettingsNode; } }
		public MxParameters Parameters { get { return m_MxParameters; } }
		public FormProjectGeneric FormProjectGeneric
		{
			get
			{
				// Creates the form lazily on the first get and reuses it afterwards; assigning
				// null through the setter makes the next get build a fresh one.
				if (m_FormProjectGeneric == null)
				{
					m_FormProjectGeneric = new FormProjectGeneric(this.MxProject);

					GlobalData.I.L.A.UpdateForm(m_FormProjectGeneric);

					m_FormProjectGeneric.AssignToCommonSettingsNode(this);
				}
				return m_FormProjectGeneric;
			}
			set
			{
				m_FormProjectGeneric = value;
			}
		}

		public void InitFromMxDD()
		{
			m_MxParameters.InitFromMxDD(m_MxDDCommonSettingsNode.Parameters);
		}
	}

	public class MxCommonSettingsNodeCollection : Dictionary<string, MxCommonSettingsNode>
	{
		public MxCommonSettingsNodeCollection()
		{
		}
	}

	public class MxCommonSettings : MxProjectBase
	{
		private MxCommonSettingsNodeCollection m_MxCommonSettingsNodeCollection;

		public MxCommonSettings(MxProjectBase Parent)
			: base(Parent)
		{
			m_MxCommonSettingsNodeCollection = new MxCommonSettingsNodeCollection();
		}

		public MxCommonSettingsNodeCollection CommonSettingsNodes { get { return m_MxCommonSettingsNodeCollection; } }

		public void InitFromMxDD(MxDDFile MxDD)
		{
			foreach (KeyValuePair<string, MxDDCommonSettingsNode> KeyValueObj in MxDD.MxDDCommonSettings.CommonSettingsNodes)
			{
				MxCommonSettingsNode CommonSettingsNode = new MxCommonSettingsNode(this, KeyValueObj.Value);
				CommonSettingsNode.InitFromMxDD();
				// Dictionary.Add throws ArgumentException if two definition nodes share a
				// NodeName, and nodes added before the duplicate stay in the collection.
				m_MxCommonSettingsNodeCollection.Add(KeyValueObj.Value.NodeName, CommonSettingsNode);
			}
		}
	}
}
