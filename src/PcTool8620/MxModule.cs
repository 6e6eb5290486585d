/*
 * Represents a module placed in a slot. Construction copies the module type's inputs, outputs and
 * parameters into project-side objects, keyed by each definition's ID. Later,
 * UpdateConstantDefinitionsOfLinkedObjects follows each input's data link to the project input or
 * module that feeds it and refreshes that object's constant definitions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PcTool8620
{
    /// <summary>
    /// Stellt einen Baustein im Projekt dar.
    /// </summary>
    public class MxModule : MxProjectBase
    {
        #region Variablen
        /// <summary>
        /// Set by casting the parent in the constructor, so a parent that is not a slot throws
        /// InvalidCastException there.
        /// </summary>
        MxSlot m_ParentSlot;
        MxDDModuleType m_MxDDModuleType;
        MxModuleInputCollection m_MxModuleInputs;
        MxModuleOutputCollection m_MxModuleOutputs;
        MxParameters m_MxParameters;
        #endregion

        #region Konstruktor und Initialisierung

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="ParentSlot">Übergeordnetes Slot-Element</param>
        /// <param name="ModuleType">MxDD Modul-Typ für dieses Module-Element</param>
        public MxModule(MxProjectBase Parent, MxDDModuleType ModuleType)
            : base(Parent)
        {
            // Parent...
            m_ParentSlot = (MxSlot)Parent;

            // Init Members
            m_MxDDModuleType = ModuleType;
            // The collections and parameters must exist before InitFromMxDD runs below, because it
            // fills them; calling it before these lines would dereference null.
            m_MxModuleInputs = new MxModuleInputCollection();
            m_MxModuleOutputs = new MxModuleOutputCollection();
            m_MxParameters = new MxParameters(this);
  
            // prepare your bags...
            InitFromMxDD();
         }
        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Übergeordnetes Slot-Element
        /// </summary>
        public MxSlot ParentSlot
        {
            get
            {
                return m_ParentSlot;
            }
        }

        /// <summary>
        /// [MxDD] Modul-Typ des Bausteins
        /// </summary>
        public MxDDModuleType MxDDModuleType
        {
            get
            {
                return m_MxDDModuleType;
            }
        }

        /// <summary>
        /// Eingänge des Bausteins
        /// </summary>
        public MxModuleInputCollection ModuleInputs
        {
            get
            {
                return m_MxModuleInputs;
            }
        }

        /// <summary>
        /// Ausgänge des Bausteins
        /// </summary>
        public MxModuleOutputCollection ModuleOutputs
        {
            get
            {
                return m_MxModuleOutputs;
            }
        }

        public MxParameters Parameters
        {
            get
            {
                return m_MxParameters;
            }
        }
        #endregion

        #region private Funktionen

        /// <summary>
        /// Initalisiert dieses Objekt anhaud der MxDD-Daten.
        /// </summary>
        private void InitFromMxDD()
        {

            //
            // Create Inputs
            //
            MxModuleInput curModuleInput = null;
            // Keys come from each input's own ID, not from the type's dictionary key; two inputs
            // sharing an ID make Dictionary.Add throw ArgumentException and abort construction.
            foreach (KeyValuePair<String, MxDDModuleInput> InputPair in m_MxDDModuleType.ModuleInputs)
            {
                curModuleInput = new MxModuleInput(this, InputPair.Value);
                m_MxModuleInputs.Add(curModuleInput.MxDDModuleInput.ID, curModuleInput);
            }

            //
            // Create Outputs
            //
            MxModuleOutput curModuleOutput = null;
            // Outputs follow the same rule: keyed by their own ID, and a duplicate ID throws.
            foreach (KeyValuePair<String, MxDDModuleOutput> OutputPair in m_MxDDModuleType.ModuleOutputs)
            {
                curModuleOutput = new MxModuleOutput(this, OutputPair.Value);
                m_MxModuleOutputs.Add(curModuleOutput.MxDDModuleOutput.ID, curModuleOutput);
            }

            //
            // Load Params
            //
            m_MxParameters.InitFromMxDD(m_MxDDModuleType.Parameters);
        }

        /// <summary>
        /// Delegates to the parameters, so the label reflects whatever parameter values are
        /// current.
        /// </summary>
        public String GetLabel()
        {
            return m_MxParameters.GetLabel();
        }

        /// <summary>
        /// Updates the ConstantDefinitions of objects which are linked with 
        /// inputs of this module.
        /// </summary>
        public void UpdateConstantDefinitionsOfLinkedObjects()
        {
            foreach (KeyValuePair<String, MxModuleInput> InputPair in m_MxModuleInputs)
            {
                MxModuleInput Input = InputPair.Value;
                // Only two link sources are acted on; any other source is passed over.
                if (Input.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.Input)
                {
                    // Lookup by group type and IO ID; a null result is skipped silently.
                    MxIO IO = MxProject.Inputs.GetMxIO(Input.DataLinkDescriptor.IOGroupType, Input.DataLinkDescriptor.IOID);
                    if (IO != null)
                    {
                        IO.Parameters.UpdateConstantDefinitions();
                    }
                }
                else if (Input.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.ModuleOutput)
                {
                    MxModule Module = MxProject.Slots.GetModule(Input.DataLinkDescriptor.SlotID);
                    if (Module != null)
                    {
                        // A module feeding its own input is skipped here; the overview refreshes
                        // the module's own parameters separately, right after this call.
                        if (Module == this)
                        {
                            continue;
                        }

                        // A module linked from several inputs is refreshed once per link.
                        Module.Parameters.UpdateConstantDefinitions();
                    }
                }
            }
        }

        #endregion
    }
}
