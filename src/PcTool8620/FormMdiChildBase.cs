/*
 * A DevExpress XtraForm base class that keeps three caption strings: a fixed default, plus short
 * and long variants that the UpdateCaptions overloads rebuild from it. Each overload starts from
 * CaptionDefault, so the set value is the base text for every rebuild. The long variant can carry
 * a file name, and both variants can carry a "*" changed marker. The captions are only stored
 * here; nothing in this class writes them to the form's Text. AccessLevelChanged is an empty
 * virtual hook for derived forms.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PcTool8620
{
	/// <summary>
	/// Derived forms set CaptionDefault, then call an UpdateCaptions overload and read CaptionShort
	/// or CaptionLong.
	/// </summary>
	public class FormMdiChildBase : DevExpress.XtraEditors.XtraForm
	{
        //+------------------------------------------------------------------------+
        //I Vars & Props                                                            | 
        //+------------------------------------------------------------------------+
        //- Vars -----------------------------------------------------------------
        private string m_CaptionDefault;
        /// <summary>
        /// Rebuilt by every UpdateCaptions overload, so values set through the property are
        /// overwritten on the next update.
        /// </summary>
        private string m_CaptionShort;
        private string m_CaptionLong;

        //+------------------------------------------------------------------------+
        //| Constructors & Destructors                                             |
        //+------------------------------------------------------------------------+
        //- FormMdiChildBase                                                       
        public FormMdiChildBase()
        {
            // Empty strings rather than null, so the concatenations in UpdateCaptions start from a
            // defined value.
            this.m_CaptionDefault = "";
            this.m_CaptionShort = "";
            this.m_CaptionLong = "";
        }
        //+------------------------------------------------------------------------+
        //| Public Properties                                                      |
        //+------------------------------------------------------------------------+
        //- CaptionDefault                                                      
        public string CaptionDefault
        {
            get { return this.m_CaptionDefault; }
            set { this.m_CaptionDefault = value; }
        }
        //- CaptionShort                                                      
        public string CaptionShort
        {
            get { return this.m_CaptionShort; }
            set { this.m_CaptionShort = value; }
        }
        //- CaptionLong                                                      
        public string CaptionLong
        {
            get { return this.m_CaptionLong; }
            set { this.m_CaptionLong = value; }
        }

        //+------------------------------------------------------------------------+
        //| Overridables                                                           |
        //+------------------------------------------------------------------------+
        //- UpdateCaptions                                                      
        public virtual void UpdateCaptions()
        {
            // Both variants are reset to the default, which drops any earlier file name or "*"
            // marker.
            this.m_CaptionShort = this.m_CaptionDefault;
            this.m_CaptionLong = this.m_CaptionDefault;
        }
        //- UpdateCaptions                                                      
        public virtual void UpdateCaptions(bool ShowChangedToken)
        {
            this.m_CaptionShort = this.m_CaptionDefault;
            this.m_CaptionLong = this.m_CaptionDefault;
            // Appends the marker to both variants, so a default of "Setup" gives "Setup*".
            if (ShowChangedToken)
            {
                this.m_CaptionShort += "*";
                this.m_CaptionLong += "*";
            }
        }
        //- UpdateCaptions                                                      
        public virtual void UpdateCaptions(string FileName, bool ShowChangedToken)
        {
            this.m_CaptionShort = this.m_CaptionDefault;
            this.m_CaptionLong = this.m_CaptionDefault;
            // An empty file name leaves the long caption equal to the short one, apart from the
            // shared marker.
            if (FileName != "")
            {
                this.m_CaptionLong += " - [" + FileName + "]";
            }
            // The marker goes after the file name, so a default of "Setup" with file "a.cfg" gives
            // short "Setup*" and long "Setup - [a.cfg]*".
            if (ShowChangedToken)
            {
                this.m_CaptionShort += "*";
                this.m_CaptionLong += "*";
            }
        }
        //+------------------------------------------------------------------------+
        //| Events                                                                 |
        //+------------------------------------------------------------------------+
        //- AccessLevelChanged                                                      
        public virtual void AccessLevelChanged()
        {
        }
    }
}
