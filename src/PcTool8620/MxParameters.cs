/*
 * Holds the runtime parameters of one project node, built from the MxDD parameter definitions.
 * InitFromMxDD turns each MxDD parameter into an MxParameter keyed "P_<name>" and each parameter
 * group into an MxParameterGroup keyed "PG_<name>", which then initialises itself. The label
 * helpers find a top-level label parameter by trying three spellings of its key.
 * UpdateConstantDefinitions and ResetVisibleParametersToDefaultValues both walk the collection
 * that InitFromMxDD fills, delegating into the groups.
 */
using System;
using System.Collections.Generic;
namespace PcTool8620
{
    public class MxParameters : MxProjectBase
    {
        /// <summary>
        /// At most one of the three parent fields is set, chosen by the parent's runtime type name.
        /// For any other parent type all three stay null.
        /// </summary>
        private MxIO m_ParentIO;
        private MxModule m_ParentModule;
        private MxCommonSettingsNode m_ParentCommonSettingsNode;

        /// <summary>
        /// Keys carry a P_ or PG_ prefix, so a parameter and a group with the same name get
        /// different keys.
        /// </summary>
        private MxParameterCollection m_MxParameterCollection;
        private MxConstantDefinitions m_MxConstantDefinitions;

		/////////////////////////////////////////////////////////////////////////////
		//Konstruktor
        public MxParameters(MxProjectBase Parent) : base(Parent)
        {
            m_ParentIO              = null;
            m_ParentModule          = null;
            m_ParentCommonSettingsNode = null;

            // Matches the exact type name, so a class derived from MxIO, MxModule or
            // MxCommonSettingsNode would not be recognised.
            if  (Parent.GetType().Name == "MxIO")               { m_ParentIO = (MxIO)Parent; }
            else if (Parent.GetType().Name == "MxModule")       { m_ParentModule = (MxModule)Parent; }
            else if (Parent.GetType().Name == "MxCommonSettingsNode")   { m_ParentCommonSettingsNode = (MxCommonSettingsNode)Parent; }

            m_MxParameterCollection = new MxParameterCollection();
            m_MxConstantDefinitions = new MxConstantDefinitions();
        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public MxIO ParentIO { get { return m_ParentIO; } }
        public MxModule ParentModule { get { return m_ParentModule; } }
        public MxCommonSettingsNode ParentCommonSettingsNode { get { return m_ParentCommonSettingsNode; } }

		public MxParameterCollection ParameterCollection { get { return m_MxParameterCollection; } }
        public MxConstantDefinitions MxConstantDefinitions { get { return m_MxConstantDefinitions; } }

		/////////////////////////////////////////////////////////////////////////////
		// (Re-)Init from MxDD
        public void InitFromMxDD(MxDDParameters MxDDParameters)
        {
            MxDDParameterBase MxDDParameterBaseItem;
            Type DotNetType;

            MxParameter MxParameterItem;
            MxParameterGroup MxParameterGroupItem;

            // Entries whose runtime type is neither MxDDParameter nor MxDDParameterGroup are
            // skipped.
            foreach (KeyValuePair<string, MxDDParameterBase> Item in MxDDParameters.ParameterCollection)
            {
                MxDDParameterBaseItem = Item.Value;
                DotNetType = MxDDParameterBaseItem.GetType();

                if (DotNetType.Name == "MxDDParameter")
                {
                    MxParameterItem = new MxParameter(this,(MxDDParameter)MxDDParameterBaseItem);
                    m_MxParameterCollection.Add("P_" + MxParameterItem.MxDDParameter.Name, MxParameterItem);
                }

                else if (DotNetType.Name == "MxDDParameterGroup")
                {
                    MxParameterGroupItem = new MxParameterGroup(this, (MxDDParameterGroup)MxDDParameterBaseItem);
                    m_MxParameterCollection.Add("PG_" + MxParameterGroupItem.MxDDParameterGroup.Name, MxParameterGroupItem);
                    // The group is added to the collection before its own InitFromMxDD runs.
                    MxParameterGroupItem.InitFromMxDD();
                }

            }

        }


        ////////////////////////////////////////////////////////////////////////////////
        //Methoden

        public bool ExitsTopLevelParamLABEL()
        {
            // Tries Label, LABEL and label in that order. For a parameter named "LABEL" the key is
            // "P_LABEL", and the second test returns true.
            if (m_MxParameterCollection.ContainsKey("P_Label")) return true;
            else if  (m_MxParameterCollection.ContainsKey("P_LABEL")) return true;
            else if  (m_MxParameterCollection.ContainsKey("P_label")) return true;
            else return false;
        }

       public MxParameter GetTopLevelParamLABEL()
        {
                    // Uses the same order as ExitsTopLevelParamLABEL, so if more than one spelling
                    // exists, "P_Label" wins. Returns null when none exists.
                    if (m_MxParameterCollection.ContainsKey("P_Label")) return (MxParameter) m_MxParameterCollection["P_Label"];
                    else if (m_MxParameterCollection.ContainsKey("P_LABEL")) return (MxParameter)m_MxParameterCollection["P_LABEL"];
                    else if (m_MxParameterCollection.ContainsKey("P_label")) return (MxParameter)m_MxParameterCollection["P_label"];
                    else return null;
        }

        public string GetLabel()
        {
            MxParameter ItemParamLabel = GetTopLevelParamLABEL();

            // An empty string stands for a missing label parameter.
            if (ItemParamLabel == null) { return ""; }
            else return ItemParamLabel.Value;
        }

        public void UpdateConstantDefinitions()
        {
            // This object's own definitions are computed from the top-level collection first. Then
            // each group updates its own definitions, and the non-empty results are merged in.
            m_MxConstantDefinitions.UpdateConstantDefinitions(m_MxParameterCollection);

            foreach (KeyValuePair<string,  MxParameterBase> Item in ParameterCollection)
            {
                if (Item.Value.GetType().Name == "MxParameterGroup")
                {
                    MxParameterGroup ItemParameterGroup = (MxParameterGroup)Item.Value;
                    ItemParameterGroup.UpdateConstantDefinitions();

                    if (ItemParameterGroup.MxConstantDefinitions.Count() > 0)
                    {
                        // nur nicht-leere Objekte adden
                        m_MxConstantDefinitions.AddConstantDefinitions(ItemParameterGroup.MxConstantDefinitions);
                    }

                }
            }

        }

        public void ResetVisibleParametersToDefaultValues(bool ResetConfigFileParams, bool ResetParamFileParams, bool ResetParameterLABEL)
        {
            MxParameter ItemParameter;                  //für Abfrage ob Config-prozess oder Param.-prozess
            MxParameterGroup ItemParameterGroup;        //für Abfrage ob Config-prozess oder Param.-prozess

            foreach (KeyValuePair<string, MxParameterBase> Item in ParameterCollection)
            {
                if (Item.Value.GetType().Name == "MxParameter")
                {
                    ItemParameter = (MxParameter)Item.Value;

                    // A parameter qualifies when its source is the config file and config params
                    // were requested, or its source is the param file and param-file params were
                    // requested. For example, with ResetConfigFileParams true and
                    // ResetParamFileParams false, a parameter whose source is only the param file
                    // is skipped.
                    if (!( (ItemParameter.MxDDParameter.AccessPathInfo.SourceIsConfigFile && ResetConfigFileParams) ||
                            (ItemParameter.MxDDParameter.AccessPathInfo.SourceIsParamFile && ResetParamFileParams) ))
                    {
                        continue; //Parameter ist nicht ein Config- bzw. Param.-Prozess-Parameter oder wurde nicht gerquested.
                    }
                    
                    // The label parameter is reset only when ResetParameterLABEL is true.
                    if (ItemParameter.MxDDParameter.IsParameterLABEL && ResetParameterLABEL == false) 
                    { 
                        continue; //Parameter wird wg. ResetParameterLABEL requested
                    }

                    if (ItemParameter.Visible == false) continue; //Parameter darf nicht selektiert sein

                    ItemParameter.ResetToDefaultValue();

                }

                else if (Item.Value.GetType().Name == "MxParameterGroup")
                {
                    ItemParameterGroup = (MxParameterGroup)Item.Value;

                    if (!((ItemParameterGroup.MxDDParameterGroup.AccessPathInfo.SourceIsConfigFile && ResetConfigFileParams) ||
                            (ItemParameterGroup.MxDDParameterGroup.AccessPathInfo.SourceIsParamFile && ResetParamFileParams)))
                    {
                        continue; //Parametergruppe ist nicht ein Config- bzw. Param.-Prozess-Parameter oder wurde nicht gerquested.
                    }

                    if (ItemParameterGroup.Visible == false) continue; //Parametergruppe darf nicht selektiert sein

                    // Groups pass the same source and visibility checks and then reset their
                    // visible parameters with true for both flags. ResetParameterLABEL is not
                    // passed on to the groups.
                    ItemParameterGroup.ResetVisibleParametersToDefaultValues(true,true);

                }

            }
        }



    }
}
