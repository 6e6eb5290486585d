/*
 * Defines the base for a parameter that records where it sits in the module hierarchy. The
 * constructor hands the descriptor's access right and show-if descriptor to the base class. It
 * then works out the parent parameter collection, group and module from the Parent object it is
 * given, and the three properties expose those links.
 */
namespace PcTool8620
{
    public class MxParameterBase : MxProjectGuiHolder
    {
        #region ----- Members -----

        protected MxModule m_ParentModule;
        protected MxParameters m_ParentParameters;
        protected MxParameterGroup m_ParentParameterGroup;

        #endregion



        public MxParameterBase(MxProjectBase Parent, MxDDParameterBase ParameterBase)
            : base(Parent, ParameterBase.AccessRight, ParameterBase.ShowIfDefinedDescriptor)
        {
            m_ParentModule = null;
            m_ParentParameters = null;
            m_ParentParameterGroup = null;

            // The match is on the exact runtime type name, so a subclass of either parent type
            // falls through and all three links stay null. Parent must not be null, because
            // GetType is called on it.
            if (Parent.GetType().Name == "MxParameters")
            {
                m_ParentParameters = (MxParameters)(object)Parent;
                m_ParentModule = m_ParentParameters.ParentModule;
            }
            else if (Parent.GetType().Name == "MxParameterGroup")
            {
                m_ParentParameterGroup = (MxParameterGroup)(object)Parent;
                m_ParentParameters = m_ParentParameterGroup.ParentParameters;
                m_ParentModule = m_ParentParameters.ParentModule;
            }
        }
        

        #region ----- Properties -----

        public MxModule ParentModule
        {
            get { return m_ParentModule; }
        }

        public MxParameters ParentParameters
        {
            get { return m_ParentParameters; }
        }

        public MxParameterGroup ParentParameterGroup
        {
            get { return m_ParentParameterGroup; }
        }

        #endregion
    
        
    }
}
