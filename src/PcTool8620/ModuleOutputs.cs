/*
 * Wraps one module output definition in a project-side object, one per output of the module type,
 * built by the owning module. The base class holds the parent module and the data link, and the
 * collection maps output IDs to these objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PcTool8620
{
    public class MxModuleOutput : MxModuleIOBase
    {
        #region Variablen
        /// <summary>
        /// Same object the base class receives as its definition, kept here under its
        /// output-specific type so it is returned without a cast.
        /// </summary>
        MxDDModuleOutput m_MxDDModuleOutput;
        #endregion

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="ParentModule">übergeordnetes Module-Element</param>
        public MxModuleOutput(MxProjectBase Parent, MxDDModuleOutput ModuleOutput)
            : base(Parent, ModuleOutput)
        {
            // Init Members
            m_MxDDModuleOutput = ModuleOutput;
        }

        /// <summary>
        /// MxDD-Klassen-Objekt, das den Baustein-Ausgang definiert.
        /// </summary>
        public MxDDModuleOutput MxDDModuleOutput
        {
            get 
            {
                return m_MxDDModuleOutput;
            }
        }
    }

    //MxModuleOutput Collection
    public class MxModuleOutputCollection : Dictionary<String, MxModuleOutput>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MxModuleOutputCollection() 
        {
        }    
    }
}
