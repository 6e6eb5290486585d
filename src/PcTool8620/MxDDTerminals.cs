/*
 * Parses the terminal section of an MxDD XML definition into a three-level tree: MxDDTerminals
 * reads TerminalBlock elements, each block reads TerminalGroup elements, and each group reads
 * Terminal elements, each item tied to its parent and carrying a multilingual caption. Child
 * elements with other names, and non-element nodes, are skipped. Groups with a non-empty Id are
 * also indexed in one dictionary across all blocks so ExistsTerminalGroup can check a reference,
 * and a repeated Id aborts loading. Every Load wraps any failure in a new exception naming the
 * method where it was thrown, keeping the original as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
	public class MxDDTerminalBase : MxDDBase
	{
		public MxDDTerminalBase(MxDDBase Parent)
			: base(Parent)
		{
			m_Caption = new MxDDMultilingualItemCaption(this);
		}

		public MxDDMultilingualItemCaption Caption { get { return m_Caption; } }

		protected MxDDMultilingualItemCaption m_Caption;
	}

	public class MxDDTerminal : MxDDTerminalBase
	{
		public MxDDTerminal(MxDDBase Parent)
			: base(Parent)
		{
			m_Number = "";
		}

		public string Number { get { return m_Number; } }

		public void Load(XmlNode Node)
		{
			try
			{
				m_Caption.Load(Node);
				// Number is mandatory, so a Terminal element without it fails here; the caption is
				// loaded first from the same node.
				m_Number = GetMandatoryXmlAttribute(Node, "Number");
			}
			catch (Exception exc)
			{
				// Each enclosing Load wraps again, so a failure deep in the tree reaches the
				// caller nested once per level, with each layer naming the method that threw the
				// exception it caught.
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." +  exc.TargetSite.Name), exc);
			}
		}

		protected string m_Number;
	}

	public class MxDDTerminalCollection : List<MxDDTerminal>
	{
		public MxDDTerminalCollection()
		{
		}
	}

	public class MxDDTerminalGroup : MxDDTerminalBase
	{
		private string m_ID;

		public MxDDTerminalGroup(MxDDBase Parent)
			: base(Parent)
		{
			m_ID = "";
			m_MxDDTerminals = new MxDDTerminalCollection();
		}

		public string ID { get { return m_ID; } }
		public MxDDTerminalCollection Terminals { get { return m_MxDDTerminals; } }
		public void Load(XmlNode Node)
		{
			try
			{
				// Id is optional; an empty Id keeps the group out of the cross-block index built
				// in MxDDTerminals.Load.
				m_ID = GetOptionalXmlAttribute(Node, "Id", "");
				m_Caption.Load(Node);

				foreach (XmlNode ChildNode in Node.ChildNodes)
				{
					if (ChildNode.NodeType == XmlNodeType.Element && ChildNode.Name == "Terminal")
					{
						MxDDTerminal Terminal = new MxDDTerminal(this);
						Terminal.Load(ChildNode);
						m_MxDDTerminals.Add(Terminal);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." +  exc.TargetSite.Name), exc);
			}
		}

		private MxDDTerminalCollection m_MxDDTerminals;
	}

	public class MxDDTerminalGroupCollection : List<MxDDTerminalGroup>
	{
		public MxDDTerminalGroupCollection()
		{
		}
	}

	public class MxDDTerminalGroupDictionary : Dictionary<string, MxDDTerminalGroup>
	{
		public MxDDTerminalGroupDictionary()
		{
		}
	}

	public class MxDDTerminalBlock : MxDDTerminalBase
	{
		public MxDDTerminalBlock(MxDDBase Parent)
			: base(Parent)
		{
			m_MxDDTerminalGroups = new MxDDTerminalGroupCollection();
		}

		public MxDDTerminalGroupCollection TerminalGroups { get { return m_MxDDTerminalGroups; } }

		public void Load(XmlNode Node)
		{
			try
			{
				m_Caption.Load(Node);

				foreach (XmlNode ChildNode in Node.ChildNodes)
				{
					if (ChildNode.NodeType == XmlNodeType.Element && ChildNode.Name == "TerminalGroup")
					{
						MxDDTerminalGroup TerminalGroup = new MxDDTerminalGroup(this);
						TerminalGroup.Load(ChildNode);
						m_MxDDTerminalGroups.Add(TerminalGroup);
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." +  exc.TargetSite.Name), exc);
			}
		}

		private MxDDTerminalGroupCollection m_MxDDTerminalGroups;
	}

	public class MxDDTerminalBlockCollection : List<MxDDTerminalBlock>
	{
		public MxDDTerminalBlockCollection()
		{
		}
	}

	public class MxDDTerminals : MxDDBase
	{
		public MxDDTerminals(MxDDBase Parent)
			: base(Parent)
		{
			m_MxDDTerminalBlocks = new MxDDTerminalBlockCollection();
			m_AllMxDDTerminalGroupsWithId = new MxDDTerminalGroupDictionary();
		}

		public MxDDTerminalBlockCollection TerminalBlocks { get { return m_MxDDTerminalBlocks; } }
		public void Load(XmlNode Node)
		{
			try
			{
				foreach (XmlNode ChildNode in Node.ChildNodes)
				{
					if (ChildNode.NodeType == XmlNodeType.Element && ChildNode.Name == "TerminalBlock")
					{
						MxDDTerminalBlock TerminalBlock = new MxDDTerminalBlock(this);
						TerminalBlock.Load(ChildNode);

						m_MxDDTerminalBlocks.Add(TerminalBlock);

						// Indexing runs only after the block is fully loaded and added, so a
						// duplicate Id found here leaves that block in TerminalBlocks when the
						// exception propagates.
						foreach (MxDDTerminalGroup TerminalGroup in TerminalBlock.TerminalGroups)
						{
							if (TerminalGroup.ID != "")
							{
								if (m_AllMxDDTerminalGroupsWithId.ContainsKey(TerminalGroup.ID))
								{
									// Example: two blocks each holding a group with Id "A": the
									// first group is indexed, the second reaches this throw, and
									// the outer catch wraps it naming this Load method.
									throw new Exception(GlobalData.I.LngS("Error_MxDD_TerminalGroupIdAlreadyExists", TerminalGroup.ID));
								}
								m_AllMxDDTerminalGroupsWithId.Add(TerminalGroup.ID, TerminalGroup);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", exc.TargetSite.DeclaringType + "." +  exc.TargetSite.Name), exc);
			}
		}

		public bool ExistsTerminalGroup(string ID)
		{
			// Answers only for groups with a non-empty Id from completed Load calls; the lookup
			// uses the default, case-sensitive string comparer.
			return m_AllMxDDTerminalGroupsWithId.ContainsKey(ID);
		}

		private MxDDTerminalBlockCollection m_MxDDTerminalBlocks;
		private MxDDTerminalGroupDictionary m_AllMxDDTerminalGroupsWithId;
	}
}
