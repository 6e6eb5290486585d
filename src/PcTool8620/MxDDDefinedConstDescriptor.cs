/*======================================================================
 *
 * Kurzbeschr:    Klasse zum Zugriff auf das XML-Dokument MxDD (Module Definition)
 *
 *======================================================================*/
using System;

namespace PcTool8620
{
	/////////////////////////////////////////////////////////////////////////////
    /// <summary>Klasse MxDDDefinedConstDescriptor</summary>
    ///
	/// Wandelt einen DefinedConstDescriptior (#DC_..., #CONTEXT_MODULE_INPUT.Ni, #CONTEXT_PARENT_PARAMGROUP, #CONTEXT_PARENT_PARAMS, #CONTEXT_PARENT_MODULE im MxDD-XML-Dokument
	/// in seine Bestandteile um.
	/// Wird eingesetzt für die Attribute ShowIfDefined, UseIfDefined und UseDefinedValue
	///
    public class MxDDDefinedConstDescriptor : MxDDBase
    {
        /// <summary>
        /// The original reference text, kept for the DefineReference property and for every error
        /// message thrown below.
        /// </summary>
        private string m_DefineReference;
        private string m_DefineConstant;
        /// <summary>
        /// Stays Undefined only while the constructor runs; every path that would leave it
        /// Undefined throws instead.
        /// </summary>
        private MxConstants.MxDDDefineContextTypes m_DefineContext;
        /// <summary>
        /// Set only by the three-entry CONTEXT_MODULE_INPUT form; in every other case it stays "".
        /// </summary>
        private string m_DefineModuleIOId;

		/////////////////////////////////////////////////////////////////////////////
		// Konstruktor
        public MxDDDefinedConstDescriptor(MxDDBase Parent, string DefineReference) : base(Parent) 
        {
            m_DefineReference = DefineReference;
            m_DefineConstant = "";
            m_DefineContext = MxConstants.MxDDDefineContextTypes.Undefined;
            m_DefineModuleIOId = "";


            // The shape of the reference depends on how many entries this collection holds: one,
            // two or three. Any other count is rejected.
            MxCommaSeparatedCollection CommaSeparatedCollection = new MxCommaSeparatedCollection(DefineReference);

            // One entry is just the constant name, and the context is inferred from the parent's
            // type.
            if (CommaSeparatedCollection.List.Count == 1)
            {
                if (CommaSeparatedCollection.List[0] == "")
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
                }

                m_DefineConstant = CommaSeparatedCollection.List[0];

                // Compares the exact runtime type name, so the parent of a class derived from
                // MxDDModuleInput or MxDDModuleOutput would fall through to ParentParams.
                if (Parent.GetType().Name == ("MxDDModuleInput") || Parent.GetType().Name == ("MxDDModuleOutput"))
                {
                    m_DefineContext = MxConstants.MxDDDefineContextTypes.ParentModule;
                }
                else
                {
                    m_DefineContext = MxConstants.MxDDDefineContextTypes.ParentParams;
                }
            }
            else if (CommaSeparatedCollection.List.Count == 2)
            {
                // Two entries are a constant name and an explicit context keyword. Both must be
                // non-empty, and only CONTEXT_PARENT_PARAMGROUP, CONTEXT_PARENT_PARAMS or
                // CONTEXT_PARENT_MODULE are accepted, as exact string matches.
                if (CommaSeparatedCollection.List[0] == "" ||
                    CommaSeparatedCollection.List[1] == "")
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
                }

                m_DefineConstant = CommaSeparatedCollection.List[0];
                // Reset before the keyword test; the chain below throws for any other word, so
                // Undefined cannot survive this branch.
                m_DefineContext = MxConstants.MxDDDefineContextTypes.Undefined;

                if (CommaSeparatedCollection.List[1] == "CONTEXT_PARENT_PARAMGROUP") m_DefineContext = MxConstants.MxDDDefineContextTypes.ParentParamGroup;
                else if (CommaSeparatedCollection.List[1] == "CONTEXT_PARENT_PARAMS") m_DefineContext = MxConstants.MxDDDefineContextTypes.ParentParams;
                else if (CommaSeparatedCollection.List[1] == "CONTEXT_PARENT_MODULE") m_DefineContext = MxConstants.MxDDDefineContextTypes.ParentModule;
                else    throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
            }
            else if (CommaSeparatedCollection.List.Count == 3)
            {
                // Three entries are the constant name, CONTEXT_MODULE_INPUT and the module IO id.
                // For example, entries (X, CONTEXT_MODULE_INPUT, N1) give DefineConstant X,
                // context ModuleInput and DefineModuleIOId N1. An empty entry throws.
                if (CommaSeparatedCollection.List[0] == "" || 
                    CommaSeparatedCollection.List[1] == "" || 
                    CommaSeparatedCollection.List[2] == "" )
                {
                    throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
                }

                m_DefineConstant = CommaSeparatedCollection.List[0];
                m_DefineContext = MxConstants.MxDDDefineContextTypes.Undefined;

                if (CommaSeparatedCollection.List[1] == "CONTEXT_MODULE_INPUT") m_DefineContext = MxConstants.MxDDDefineContextTypes.ModuleInput;
                else throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));

                m_DefineModuleIOId = CommaSeparatedCollection.List[2];
            }
            else  
            {
                // Reached for zero entries or for more than three.
                throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
            }

            // Final check that a context was chosen; every accepted branch above already sets one,
            // so this is a last guard.
            if (m_DefineContext == MxConstants.MxDDDefineContextTypes.Undefined)
            {
                throw new Exception(GlobalData.I.LngS("Error_MxDD_DefinedConstReference_DefinitionNotValid", DefineReference));
            }

        }

		/////////////////////////////////////////////////////////////////////////////
		// Properties
        public string  DefineReference { get { return m_DefineReference; } }
        public string DefineConstant { get { return m_DefineConstant; } }
        public MxConstants.MxDDDefineContextTypes DefineContext { get { return m_DefineContext; } }
        public string DefineModuleIOId { get { return m_DefineModuleIOId; } }

	} // End MxDDDefinedConstDescriptor
}
