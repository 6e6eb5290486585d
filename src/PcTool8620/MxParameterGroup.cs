/*
 * Represents a parameter group built from an MxDDParameterGroup and keeps its child parameters,
 * subgroups and dosing events in one keyed collection. InitFromMxDD builds the runtime tree
 * recursively. UpdateConstantDefinitions rebuilds this group's constant definitions from its own
 * children and merges in those of every subgroup. The remaining methods check the visibility of
 * direct children or reset visible values. Children are told apart by their exact runtime type
 * name, so a derived type with a different name is skipped by every dispatch here.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using DevExpress.XtraEditors;

namespace PcTool8620
{
    public class MxParameterGroup : MxParameterBase
    {
        private MxDDParameterGroup m_MxDDParameterGroup;

        private MxParameterCollection m_MxParameterCollection;

        private FormProjectGeneric m_FormProjectGeneric;
        private GroupControl m_GroupControl;

        /// <summary>
        /// Constants from this group's parameters plus those of all nested groups once
        /// UpdateConstantDefinitions has run; empty until then.
        /// </summary>
        private MxConstantDefinitions m_MxConstantDefinitions;

        public MxParameterGroup(MxProjectBase Parent, MxDDParameterGroup ParameterGroup)
            : base(Parent, ParameterGroup)
        {
            m_MxDDParameterGroup = ParameterGroup;

            m_MxParameterCollection = new MxParameterCollection();

            m_MxConstantDefinitions = new MxConstantDefinitions();

            m_FormProjectGeneric = null;
        }

        public MxDDParameterGroup MxDDParameterGroup
        {
            get { return m_MxDDParameterGroup; }
        }

        public MxParameterCollection ParameterCollection
        {
            get { return m_MxParameterCollection; }
        }

        public FormProjectGeneric FormProjectGeneric
        {
            get { return m_FormProjectGeneric; }
            set { m_FormProjectGeneric = value; }
        }

        public GroupControl GroupControl
        {
            get { return m_GroupControl; }
            set { m_GroupControl = value; }
        }

        public MxConstantDefinitions MxConstantDefinitions
        {
            get { return m_MxConstantDefinitions; }
        }

        public void InitFromMxDD()
        {
            // Definition entries are handled in the collection's enumeration order, and entries of
            // any other type are ignored.
            foreach (KeyValuePair<String, MxDDParameterBase> pair in m_MxDDParameterGroup.ParameterCollection)
            {
                MxDDParameterBase ParameterBase = pair.Value;

                Type t = ParameterBase.GetType();
                if (t.Name == "MxDDParameter")
                {
                    MxParameter param = new MxParameter(this, (MxDDParameter)ParameterBase);
                    // Keys are prefixed by kind, P_ for parameters and PG_ for groups, so a
                    // parameter and a group with the same name get different keys.
                    m_MxParameterCollection.Add("P_" + param.MxDDParameter.Name, param);
                }
                else if (t.Name == "MxDDParameterGroup")
                {
                    MxParameterGroup parameterGroup = new MxParameterGroup(this, (MxDDParameterGroup)ParameterBase);
                    m_MxParameterCollection.Add("PG_" + parameterGroup.MxDDParameterGroup.Name, parameterGroup);
                    // The subgroup builds its own children after it has been added, which builds
                    // the whole tree depth first.
                    parameterGroup.InitFromMxDD();
                }
                else if (t.Name == "MxDDParameterDosingEvents")
                {
                    MxParameterDosingEvents parameterDosingEvents = new MxParameterDosingEvents(this, (MxDDParameterDosingEvents)ParameterBase);
                    // Dosing events use a fixed key, so every dosing events entry in a group gets
                    // the same key.
                    m_MxParameterCollection.Add("SP_DosingEvents", parameterDosingEvents);
                    parameterDosingEvents.InitFromMxDD();
                }
            }
        }

        public void UpdateConstantDefinitions()
        {
            // This group's own definitions are rebuilt first, then each subgroup is updated before
            // its result is merged, so constants from deeper levels reach this group in one call.
            m_MxConstantDefinitions.UpdateConstantDefinitions(m_MxParameterCollection);

            foreach (KeyValuePair<String, MxParameterBase> pair in ParameterCollection)
            {
                if (pair.Value.GetType().Name == "MxParameterGroup")
                {
                    MxParameterGroup group = (MxParameterGroup)pair.Value;
                    group.UpdateConstantDefinitions();
                    if (group.MxConstantDefinitions.Count() > 0)
                    {
                        m_MxConstantDefinitions.AddConstantDefinitions(group.MxConstantDefinitions);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at direct children; a visible grandchild group below a hidden child is not
        /// counted.
        /// </summary>
        public bool HasVisibleChildGroups()
        {
            foreach (KeyValuePair<String, MxParameterBase> pair in ParameterCollection)
            {
                if (pair.Value.GetType().Name == "MxParameterGroup")
                {
                    MxParameterGroup group = (MxParameterGroup)pair.Value;
                    if (group.Visible) return (true);
                }
            }

            return (false);
        }

        public bool HasVisibleChildDosingEvents()
        {
            foreach (KeyValuePair<String, MxParameterBase> pair in ParameterCollection)
            {
                if (pair.Value.GetType().Name == "MxParameterDosingEvents")
                {
                    MxParameterDosingEvents dosingEvents = (MxParameterDosingEvents)pair.Value;
                    if (dosingEvents.Visible) return (true);
                }
            }

            return (false);
        }

        /// <summary>
        /// Hidden parameters keep their values, and a hidden subgroup is skipped together with
        /// everything inside it. Both flags are passed down unchanged, so with IncludeChildGroups
        /// false only this group's own parameters, plus its dosing events if enabled, are reset.
        /// </summary>
        public void ResetVisibleParametersToDefaultValues(bool IncludeChildGroups, bool IncludeChildDosingEvents)
        {
            foreach (KeyValuePair<String, MxParameterBase> pair in ParameterCollection)
            {
                if (pair.Value.GetType().Name == "MxParameter")
                {
                    MxParameter param = (MxParameter)pair.Value;
                    if (param.Visible)
                    {
                        param.ResetToDefaultValue();
                    }
                }
                else if (pair.Value.GetType().Name == "MxParameterDosingEvents")
                {
                    if (IncludeChildDosingEvents)
                    {
                        MxParameterDosingEvents dosingEvents = (MxParameterDosingEvents)pair.Value;
                        if (dosingEvents.Visible)
                        {
                            dosingEvents.ResetToDefaultValues();
                        }
                    }
                }
                else if (pair.Value.GetType().Name == "MxParameterGroup")
                {
                    if (IncludeChildGroups)
                    {
                        MxParameterGroup group = (MxParameterGroup)pair.Value;
                        if (group.Visible)
                        {
                            group.ResetVisibleParametersToDefaultValues(IncludeChildGroups, IncludeChildDosingEvents);
                        }
                    }
                }
            }
        }
    }
}
