/*
 * Reads the module type section of an XML description into two views: a flat dictionary of every
 * module type keyed by its Type, and a list of groups that each hold their own module types. The
 * constructor creates an 'Ungrouped modules' group before anything else, and Load puts module
 * types that appear outside any ModuleTypeGroup element into it. While loading, each module type's
 * slot settings are checked against, or registered with, MxDDFile.MxDDSlots, so those slots must
 * already be loaded when Load runs. GetMxDDModuleType then looks types up by name in the flat
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace PcTool8620
{
    public class MxDDModuleTypes : MxDDBase
    {
        /// <summary>
        /// Every group, including the ungrouped one, in the order they were added.
        /// </summary>
        private MxDDModuleTypeGroupCollection m_MxDDModuleTypeGroupCollection;
        /// <summary>
        /// Kept in a field so top-level ModuleType elements can be added to it without searching
        /// the group collection.
        /// </summary>
        private MxDDModuleTypeGroup m_UngroupedModulesGroup;
        /// <summary>
        /// Keyed by module type name and holding the module types of all groups and of the
        /// ungrouped group, which is what makes a Type unique across the whole section rather than
        /// only within one group.
        /// </summary>
        private MxDDModuleTypeCollection m_MxDDModuleTypeCollection;
        public MxDDModuleTypes(MxDDBase Parent) : base(Parent)
        {
            m_MxDDModuleTypeGroupCollection = new MxDDModuleTypeGroupCollection();
            m_MxDDModuleTypeCollection = new MxDDModuleTypeCollection();

            //Add the 'Ungrouped modules' group and append it to the collection
            m_UngroupedModulesGroup = new MxDDModuleTypeGroup(this, true);
            // Added before any Load call, so it comes ahead of every group Load appends and exists
            // even when the XML has no ungrouped module types.
            m_MxDDModuleTypeGroupCollection.Add(m_UngroupedModulesGroup);
        }
        public MxDDModuleTypeGroupCollection ModuleTypeGroups
        {
            get { return m_MxDDModuleTypeGroupCollection; }
        }
        public MxDDModuleTypeCollection ModuleTypes
        {
            get { return m_MxDDModuleTypeCollection; }
        }
        /// <summary>
        /// Node is the ModuleTypes element; only its direct element children named ModuleTypeGroup
        /// or ModuleType are used, and other names are ignored. Calling Load twice on the same
        /// instance with the same XML throws at the duplicate check for the first Type already
        /// loaded.
        /// </summary>
        public void Load(XmlNode Node)
        {
            /*
            <ModuleTypes>
            */
            try
            {
                MxDDModuleTypeGroup TmpModuleTypeGroup;
                MxDDModuleType TmpModuleType;
                foreach (XmlNode NodeModuleTypeGroups in Node.ChildNodes)
                {
                    // Skips comments, whitespace and any other non-element node at the top level.
                    if (NodeModuleTypeGroups.NodeType == XmlNodeType.Element)
                    {
                        /*
                        <ModuleTypeGroup>
                        */
                        if (NodeModuleTypeGroups.Name == "ModuleTypeGroup")
                        {
                            // The group is loaded from its own element and appended before its
                            // children are read, so if a child module type fails, the group stays
                            // in the collection with the module types read up to that point.
                            TmpModuleTypeGroup = new MxDDModuleTypeGroup(this);
                            TmpModuleTypeGroup.Load(NodeModuleTypeGroups);

                            //Append to 'MxDDModuleTypeGroupCollection'
                            m_MxDDModuleTypeGroupCollection.Add(TmpModuleTypeGroup);

                            // There is no NodeType check here; non-element children are skipped
                            // only because their names, such as "#text", never equal "ModuleType".
                            foreach (XmlNode NodeModuleTypes in NodeModuleTypeGroups.ChildNodes)
                            {
                                /*
                                <ModuleType>
                                */
                                if (NodeModuleTypes.Name == "ModuleType")
                                {
                                    TmpModuleType = new MxDDModuleType(this);
                                    TmpModuleType.Load(NodeModuleTypes);

                                    //Does the ModuleType already exists?
                                    if (m_MxDDModuleTypeCollection.ContainsKey(TmpModuleType.Type))
                                    {
                                        // One dictionary serves all groups, so a Type "X" that
                                        // already appeared in any group or as an ungrouped module
                                        // type throws here.
                                        throw new Exception(GlobalData.I.LngS("Error_MxDD_ModuleTypeAlreadyExists", TmpModuleType.Type));
                                    }
                                    else
                                    {
                                        //Check if the slot specified exists
                                        if (TmpModuleType.FixSlotId != "")
                                        {
                                            //Assign the modules type to a fix slot
                                            MxDDFile.MxDDSlots.AssignModuleTypeToFixSlot(TmpModuleType.FixSlotId, TmpModuleType.Type);
                                        }
                                        else if (TmpModuleType.SlotIdsCollection.IsEmpty())
                                        {
                                            //If the slot list is empty the module can be placed in every slot
                                        }
                                        else
                                        {
                                            //Check if slot id's exist
                                            foreach (string SlotId in TmpModuleType.SlotIdsCollection.List)
                                            {
                                                //Slot doesn't exists?
                                                if (!MxDDFile.MxDDSlots.ExistsSlot(SlotId))
                                                {
                                                    // Reached only when FixSlotId is empty and a slot
                                                    // list is given; the first unknown slot id aborts
                                                    // the whole load before the module type is added
                                                    // anywhere.
                                                    throw new Exception(GlobalData.I.LngS("Error_MxDD_SlotIdNotFound", SlotId));
                                                }
                                            }
                                        }
                                        // Added only after the slot checks pass; the group's
                                        // collection receives the same object, so both views refer
                                        // to one instance.
                                        m_MxDDModuleTypeCollection.Add(TmpModuleType.Type, TmpModuleType);

                                        //Add it to the current group too
                                        TmpModuleTypeGroup.ModuleTypesCollection.Add(TmpModuleType.Type, TmpModuleType);
                                    }
                                }
                            }
                        }
                        /*
                        <ModuleType>
                        */
                        else if (NodeModuleTypeGroups.Name == "ModuleType")
                        {
                            // Top-level ModuleType elements go through the same duplicate and slot
                            // checks as grouped ones, but end up in the ungrouped group.
                            TmpModuleType = new MxDDModuleType(this);
                            TmpModuleType.Load(NodeModuleTypeGroups);

                            //Does the ModuleType already exists?
                            if (m_MxDDModuleTypeCollection.ContainsKey(TmpModuleType.Type))
                            {
                                throw new Exception(GlobalData.I.LngS("Error_MxDD_ModuleTypeAlreadyExists", TmpModuleType.Type));
                            }
                            else
                            {
                                //Check if the slot specified exists
                                if (TmpModuleType.FixSlotId != "")
                                {
                                    //Assign the modules type to a fix slot
                                    MxDDFile.MxDDSlots.AssignModuleTypeToFixSlot(TmpModuleType.FixSlotId, TmpModuleType.Type);
                                }
                                else if (TmpModuleType.SlotIdsCollection.IsEmpty())
                                {
                                    //If the slot list is empty the module can be placed in every slot
                                }
                                else
                                {
                                    //Check if slot id's exist
                                    foreach (string SlotId in TmpModuleType.SlotIdsCollection.List)
                                    {
                                        //Slot doesn't exists?
                                        if (!MxDDFile.MxDDSlots.ExistsSlot(SlotId))
                                        {
                                            throw new Exception(GlobalData.I.LngS("Error_MxDD_SlotIdNotFound", SlotId));
                                        }
                                    }
                                }
                                m_MxDDModuleTypeCollection.Add(TmpModuleType.Type, TmpModuleType);

                                //Add it to the 'Ungrouped modules' group
                                m_UngroupedModulesGroup.ModuleTypesCollection.Add(TmpModuleType.Type, TmpModuleType);
                            }
                        }
                    }
                }
            }
            catch (Exception xc)
            {
                // Any failure, including the localized ones thrown above, is rethrown with a
                // message naming the method where it was raised as DeclaringType.Name, for example
                // this class's Load for the duplicate check; the original exception is kept as the
                // inner exception.
                throw new Exception(GlobalData.I.LngS("Error_Exception_ContextProcedure", xc.TargetSite.DeclaringType + "." + xc.TargetSite.Name), xc);
            }
        }
        /// <summary>
        /// Returns null instead of throwing when TypeName is not a loaded module type.
        /// </summary>
        public MxDDModuleType GetMxDDModuleType(string TypeName)
        {
            if(m_MxDDModuleTypeCollection.ContainsKey(TypeName))
                return m_MxDDModuleTypeCollection[TypeName];
            else
            return null;
        }
    }
}
