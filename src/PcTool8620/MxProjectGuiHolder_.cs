/*
 * Holds the GUI state of one project element: its access right, an optional show-if-defined
 * descriptor, its tab page, edit control, unit label and a list of GUI elements. Visibility comes
 * from two hide flags. One is set from the global access level; the other depends on whether a
 * required constant is defined. The UpdateAccessFlags method with no arguments recomputes the
 * access-level flags and clears the constant flag. The overload taking definitions runs that
 * method first and then sets the constant flag. The file also declares a plain list type for
 * data-link descriptors.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace PcTool8620
{
    public class MxProjectGuiHolder : MxProjectBase
    {
        private MxDDAccessRight m_AccessRight;
        private MxDDDefinedConstDescriptor m_ShowIfDefinedDescriptor;
        private List<MxProjectGuiElement> m_GuiElements;
        //gui elements
        private XtraTabPage m_TabPage;
        private BaseEdit m_EditControl;
        private LabelControl m_LabelUnit;
        //datenhaltung
        private bool m_HideDueAccessLevel;
        private bool m_HideDueConstantDefinition;
        private bool m_Editable;

        public MxProjectGuiHolder(MxProjectBase Parent, MxDDAccessRight AccessRight, MxDDDefinedConstDescriptor ShowIfDefinedDescriptor)
            : base(Parent)
        {
            m_AccessRight = AccessRight;
            m_ShowIfDefinedDescriptor = ShowIfDefinedDescriptor;

            m_GuiElements = new List<MxProjectGuiElement> ();

            m_EditControl = null;
            m_LabelUnit = null;

            m_HideDueAccessLevel = false;
            m_HideDueConstantDefinition = false;
            m_Editable = false;
        }

        public MxDDDefinedConstDescriptor ShowIfDefinedDescriptor
        {
            get
            {
                return m_ShowIfDefinedDescriptor;
            }
        }

        public List<MxProjectGuiElement> GuiElements
        {
            get
            {
                return m_GuiElements;
            }
        }

        //gui elements
        public XtraTabPage TabPage
        {
            get
            {
                return m_TabPage;
            }
            set
            {
                m_TabPage = value;
            }
        }

        public BaseEdit EditControl
        {
            get
            {
                return m_EditControl;
            }
            set
            {
                m_EditControl = value;
            }
        }

        public LabelControl LabelUnit
        {
            get
            {
                return m_LabelUnit;
            }
            set
            {
                m_LabelUnit = value;
            }
        }

        //datenhaltung
        public bool Visible
        {
            // True only when neither hide flag is set. For example, an element whose access level
            // passes but whose required constant is missing reports false.
            get
            {
                return (!m_HideDueAccessLevel && !HideDueConstantDefinition);
            }
        }

        public bool HideDueAccessLevel
        {
            get
            {
                return m_HideDueAccessLevel;
            }
            set
            {
                m_HideDueAccessLevel = value;
            }
        }

        public bool HideDueConstantDefinition
        {
            get
            {
                return m_HideDueConstantDefinition;
            }
            set
            {
                m_HideDueConstantDefinition = value;
            }
        }

        public bool Editable
        {
            get
            {
                return m_Editable;
            }
            set
            {
                m_Editable = value;
            }
        }

        /// <summary>
        /// Calling the method with no arguments first is what resets HideDueConstantDefinition.
        /// With a null descriptor, the element is therefore never hidden by constants. When a
        /// descriptor exists, the definitions argument must be non-null.
        /// </summary>
        public void UpdateAccessFlags(MxConstantDefinitions MxConstantDefinitions)
        {
            UpdateAccessFlags();

            if (m_ShowIfDefinedDescriptor != null)
            {
                if (!MxConstantDefinitions.IsDefined(m_ShowIfDefinedDescriptor.DefineConstant))
                {
                    HideDueConstantDefinition = true;
                }
                else
                {
                    HideDueConstantDefinition = false;
                }
            }
        }

        /// <summary>
        /// Throws a bare Exception if the access right is null. The comparisons use &gt;=, so a
        /// level equal to a threshold passes: level 2 against a Visible threshold of 2 shows the
        /// element, while against an Editable threshold of 3 it stays read-only. Visible and
        /// Editable are decided separately, so an element can be editable while hidden.
        /// </summary>
        public void UpdateAccessFlags()
        {
            if (m_AccessRight == null)
            {
                throw new Exception();
            }

            if (GlobalData.I.AccessLevel >= m_AccessRight.Visible)
            {
                m_HideDueAccessLevel = false;
            }
            else
            {
                m_HideDueAccessLevel = true;
            }

            if (GlobalData.I.AccessLevel >= m_AccessRight.Editable)
            {
                m_Editable = true;
            }
            else
            {
                m_Editable = false;
            }

            // Cleared on every call, so unless a definitions check follows, no stale constant
            // result keeps the element hidden.
            HideDueConstantDefinition = false;//bezieht sich auf die ModuleIOSpecialAccess, für die anderen Parameterebenen wird beim Parameter überprüft
        }
    }

    /// <summary>
    /// Typed list of MxDataLinkDescriptor, with no behaviour added to List.
    /// </summary>
    public class MxDataLinkDescriptorList : List<MxDataLinkDescriptor>
    {
	    public MxDataLinkDescriptorList()
        {
        }
    }
}
