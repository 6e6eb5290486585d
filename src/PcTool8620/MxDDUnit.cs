/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{

	///////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDUnit</summary>
    ///
    public class MxDDUnit : MxDDBase
    {
        /// <summary>
        /// Taken from the mandatory Id attribute and used as the key in MxDDUnitCollection.
        /// </summary>
        private string m_ID;
        private MxDDMultilingualItemCaption m_Caption;
        /// <summary>
        /// Loaded from the same node as Caption. MxDDParameterValue.Unit appends it after " - "
        /// when it is non-empty.
        /// </summary>
        private MxDDMultilingualItemCaptionLong m_CaptionLong;


        public MxDDUnit(MxDDBase Parent) : base(Parent) 
        { 
            m_ID = "";

            m_Caption = new MxDDMultilingualItemCaption(this);
            m_CaptionLong = new MxDDMultilingualItemCaptionLong(this);
        }

        public string ID { get { return m_ID; } }
        public MxDDMultilingualItemCaption Caption { get { return m_Caption; } }
        public MxDDMultilingualItemCaptionLong CaptionLong { get { return m_CaptionLong; } }

        /// <summary>
        /// Every error inside is rethrown, wrapped with the declaring type and method that failed.
        /// </summary>
        public void Load(XmlNode Node)
        {
            try
            {
                // Id is read before the captions, so a missing Id fails first.
                m_ID = GetMandatoryXmlAttribute(Node, "Id");

                m_Caption.Load(Node);
                m_CaptionLong.Load(Node);
            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }
    }

	///////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDUnitCollection</summary>
    ///
    public class MxDDUnitCollection : Dictionary<string, MxDDUnit>
    {
        public MxDDUnitCollection() : base() { }
    }

	///////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDUnits</summary>
    ///
    public class MxDDUnits : MxDDBase
    {
        /// <summary>
        /// Dictionary keyed by unit id. FIX_UNIT values check their ids against
        /// MxDDFile.MxDDUnits.Units.
        /// </summary>
        private MxDDUnitCollection m_MxDDUnits;

        public MxDDUnits(MxDDBase Parent) : base(Parent) 
        {
            m_MxDDUnits = new MxDDUnitCollection();
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxDDUnitCollection Units { get { return m_MxDDUnits; } }

        public void Load(XmlNode Node)
        {
            try
            {
                MxDDUnit MxDDUnitItem;
                // Only element children named Unit are read; other elements, comments and text are
                // skipped.
                foreach (XmlNode ChildNode in Node.ChildNodes)
                {
                    if (ChildNode.NodeType == XmlNodeType.Element)
                    {
                        if (ChildNode.Name == "Unit")
                        {
                            MxDDUnitItem = new MxDDUnit(this);
                            MxDDUnitItem.Load(ChildNode);

                            // A duplicate id throws with its own message before Dictionary.Add is
                            // reached. Units read before the duplicate stay in the collection, and
                            // loading stops there.
                            if (m_MxDDUnits.ContainsKey(MxDDUnitItem.ID))
                            {
                                throw new Exception(GlobalData.I.LngS("Error_MxDD_UnitIdAlreadyExists", MxDDUnitItem.ID));
                            }
                            else
                                m_MxDDUnits.Add(MxDDUnitItem.ID, MxDDUnitItem);
                        }
                    }

                }

            }
            catch (Exception e) { throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e); }
        }

    }
}
