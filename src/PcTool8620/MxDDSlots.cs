/*
 * Reads the Slots section of a device description into slot objects and lets later loading steps
 * give fix slots their module type. MxDDSlots.Load walks the Slot child elements, builds one
 * MxDDSlot per element and files it under its id. AssignModuleTypeToFixSlot needs the slots loaded
 * first, because an unknown id throws.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
    /// <summary>
    /// One module slot of the device, e.g. &lt;Slot Id="S1" Fix="1" CaptionId="..."/&gt;. A fix slot
    /// always holds the module type that names it as its FixSlotId.
    /// </summary>
    public class MxDDSlot : MxDDBase
    {
        /// <summary>
        /// Key of the slot in MxDDSlotCollection. It is empty until Load reads the mandatory Id
        /// attribute.
        /// </summary>
        private string m_ID;
        private bool m_Fix;
        private MxDDMultilingualItemCaption m_Caption;
        /// <summary>
        /// Empty until AssignModuleTypeToFixSlot sets it. Slots that are not fix keep the empty
        /// string.
        /// </summary>
        private string m_AssignedModuleType;

        public MxDDSlot(MxDDBase Parent)
            : base(Parent)
        {
            m_ID = "";
            m_Fix = false;
            m_Caption = new MxDDMultilingualItemCaption(this);
            m_AssignedModuleType = "";
        }

        public string ID
        {
            get { return m_ID; }
        }

        public bool Fix
        {
            get { return m_Fix; }
        }

        public MxDDMultilingualItemCaption Caption
        {
            get { return m_Caption; }
        }

        /// <summary>
        /// Module type of a fix slot; set while the module types are loaded.
        /// </summary>
        public string AssignedModuleType
        {
            get { return m_AssignedModuleType; }
            set { m_AssignedModuleType = value; }
        }

        public void Load(XmlNode Node)
        {
            try
            {
                m_ID = GetMandatoryXmlAttribute(Node, "Id");

                // Only "0" and "1" are accepted, and a missing attribute counts as "0". A value
                // such as "true" throws with a message naming the attribute, the element and the
                // value.
                string Fix = GetOptionalXmlAttribute(Node, "Fix", "0");
                if (Fix == "0") m_Fix = false;
                else if (Fix == "1") m_Fix = true;
                else throw new Exception(GlobalData.I.LngS("Error_MxDD_AttributeValueConvertToBoolFailed", "Fix", "Slot", Fix));

                // The caption reads its texts from the same Slot element.
                m_Caption.Load(Node);
            }
            catch (Exception e)
            {
                // Any failure is rethrown with the declaring type and name of the method where it
                // was thrown, and the original exception is kept as the inner one.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }
    }

    /// <summary>
    /// Slots keyed by their id.
    /// </summary>
    public class MxDDSlotCollection : Dictionary<string, MxDDSlot>
    {
        public MxDDSlotCollection()
        {
        }
    }

    /// <summary>
    /// The Slots section of a description.
    /// </summary>
    public class MxDDSlots : MxDDBase
    {
        /// <summary>
        /// Filled only by Load. Each entry's key is the slot's ID.
        /// </summary>
        private MxDDSlotCollection m_MxDDSlotCollection;

        public MxDDSlots(MxDDBase Parent)
            : base(Parent)
        {
            m_MxDDSlotCollection = new MxDDSlotCollection();
        }

        public MxDDSlotCollection SlotCollection
        {
            get { return m_MxDDSlotCollection; }
        }

        public void Load(XmlNode Node)
        {
            try
            {
                foreach (XmlNode ChildNode in Node.ChildNodes)
                {
                    // Text, comment and whitespace nodes are skipped, and so are elements with
                    // other names.
                    if (ChildNode.NodeType == XmlNodeType.Element && ChildNode.Name == "Slot")
                    {
                        MxDDSlot Slot = new MxDDSlot(this);
                        Slot.Load(ChildNode);
                        // Dictionary.Add throws on a second slot with the same id. The catch below
                        // wraps that exception, so the whole section fails to load.
                        m_MxDDSlotCollection.Add(Slot.ID, Slot);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", e.TargetSite.DeclaringType + "." + e.TargetSite.Name), e);
            }
        }

        public bool ExistsSlot(string ID)
        {
            return m_MxDDSlotCollection.ContainsKey(ID);
        }

        public void AssignModuleTypeToFixSlot(string SlotId, string ModuleType)
        {
            // An unknown id throws a localized error naming the id, so no new slot is created
            // here.
            if (!ExistsSlot(SlotId))
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDD_SlotIdNotFound", SlotId));
            }
            m_MxDDSlotCollection[SlotId].AssignedModuleType = ModuleType;
        }
    }
}
