/*
 * Pairs a WinForms control with two flags, TogglePropertyVisible and TogglePropertyEnabled. All
 * three are fixed at construction and exposed read-only, and MxProjectGuiHolder keeps a list of
 * these pairs.
 */
using System.Windows.Forms;

namespace PcTool8620
{
    public class MxProjectGuiElement
    {
	    private Control           m_Control;
	    private bool              m_TogglePropertyVisible;
	    private bool              m_TogglePropertyEnabled;

	    /// <summary>
	    /// The control is stored as given and is not checked for null here.
	    /// </summary>
	    public MxProjectGuiElement(Control C, bool TogglePropertyVisible, bool TogglePropertyEnabled)
	    {
            m_Control = C;
            m_TogglePropertyVisible = TogglePropertyVisible;
            m_TogglePropertyEnabled = TogglePropertyEnabled;
        }

        public Control Control
        {
            get
            {
                return m_Control;
            }
        }

        public bool TogglePropertyVisible
        {
            get
            {
                return m_TogglePropertyVisible;
            }
        }

        public bool TogglePropertyEnabled
        {
            get
            {
                return m_TogglePropertyEnabled;
            }
        }

    }
}
