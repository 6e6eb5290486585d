/*
 * Supplies application-language text for the six text-editor context-menu commands of DevExpress
 * editors by looking up fixed keys through GlobalData.I.LngS. All other string ids go to the base
 * DevExpress localizer. If either lookup throws, the exception is swallowed and a fixed error text
 * is returned in place of the string.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

namespace PcTool8620
{
    public class DevExpressLocalizer : DevExpress.XtraEditors.Controls.Localizer 
    {  
        /// <summary>
        /// Each key is DeveloperExpress_StringId_ followed by the StringId member name. Covering
        /// another menu entry takes both a new case and a matching language entry.
        /// </summary>
        public override string GetLocalizedString( DevExpress.XtraEditors.Controls.StringId id)
        {
            try
            {
                switch (id)
                {
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuCopy:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuCopy");
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuCut:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuCut");
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuDelete:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuDelete");
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuPaste:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuPaste");
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuSelectAll:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuSelectAll");
                    case DevExpress.XtraEditors.Controls.StringId.TextEditMenuUndo:
                        return GlobalData.I.LngS("DeveloperExpress_StringId_TextEditMenuUndo");
                    default:
                        return base.GetLocalizedString(id);
                }
            }
            catch
            {
            }
            // Reached only when the language lookup or the base call threw.
            return "Error in function 'DevExpressLocalizer::GetLocalizedString(...)'";
        }
    }
}
