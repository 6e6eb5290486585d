/*
 * Wraps one module input definition in a project-side object, one per input of the module type,
 * built by the owning module. The base class holds the parent module and the data link, and the
 * collection maps input IDs to these objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PcTool8620
{
    public class MxModuleInput : MxModuleIOBase
    {
        #region Variablen
        /// <summary>
        /// Same object the base class receives as its definition, kept here under its
        /// input-specific type so it is returned without a cast.
        /// </summary>
        MxDDModuleInput m_MxDDModuleInput;
        #endregion

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="ParentModule">übergeordnetes Module-Element</param>
        public MxModuleInput(MxProjectBase Parent, MxDDModuleInput ModuleInput)
            : base(Parent, ModuleInput)
        {
            // Init Members
            m_MxDDModuleInput = ModuleInput;
        }

        /// <summary>
        /// MxDD-Klassen-Objekt, das den Baustein-Eingang definiert.
        /// </summary>
        public MxDDModuleInput MxDDModuleInput
        {
            get 
            {
                return m_MxDDModuleInput;
            }
        }
    }    

    //MxModuleInput Collection
    public class MxModuleInputCollection : Dictionary<String, MxModuleInput>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MxModuleInputCollection() 
        {
        }  
    }
}
