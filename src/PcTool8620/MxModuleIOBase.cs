using System.Windows.Forms;

namespace PcTool8620
{
    /// <summary>
    /// Stellt Baustein Ein- oder Ausgänge dar.
    /// </summary>
    public class MxModuleIOBase : MxProjectGuiHolder
    {
        #region Variablen
        /// <summary>
        /// The owning module is cast from the constructor's parent, so an IO must always be created
        /// with an MxModule as parent.
        /// </summary>
        MxModule m_ParentModule;
        MxDDModuleIOBase m_MxDDModuleIO;
        MxDataLinkDescriptor m_DataLinkDescriptor;
        #endregion

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="ParentModule">Übergeordnetes Module-Element</param>
        public MxModuleIOBase(MxProjectBase Parent, MxDDModuleIOBase ModuleIO)
            : base(Parent, ModuleIO.AccessRight, ModuleIO.ShowIfDefinedDescriptor)
        {
            // Parent...
            m_ParentModule = (MxModule)Parent;

            // Init Members
            m_MxDDModuleIO = ModuleIO;
            // Each IO starts with its own new descriptor. The setter may later replace it with a
            // descriptor shared elsewhere.
            m_DataLinkDescriptor = new MxDataLinkDescriptor();
        }

        #region public Eigenschaften

        /// <summary>
        /// Übergeordnetes Module-Element
        /// </summary>
         public MxModule ParentModule
       {
           get
           {
               return m_ParentModule;
           }
       }

        /// <summary>
        /// MxDD-Klassen-Objekt, das den Baustein-Ein-/Ausgang definiert.
        /// </summary>
        public MxDDModuleIOBase MxDDModuleIO
        {
            get 
            {
                return m_MxDDModuleIO;
            }
        }

        /// <summary>
        /// Beschreibt Datenverbindungen mit anderen Projekt-Objekten
        /// </summary>
        public MxDataLinkDescriptor DataLinkDescriptor
        {
            get
            {
                return m_DataLinkDescriptor;
            }
            set
            {
                m_DataLinkDescriptor = value;
            }
        }        
       #endregion
     } 


}
