/*
 * Gives a CheckEdit a fixed Office 2003 look with a full focus rectangle.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace DevExpressUtils {
    internal static class DevExpressCheckEditHelper {
        #region Internal Members
        public static void SetCheckEditStyle ( CheckEdit E ) {
            // Without this, the default look and feel overrides the Style set next.
            E.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            E.Properties.LookAndFeel.Style = LookAndFeelStyle.Office2003;

            E.Properties.FullFocusRect = true;
        }
        #endregion
    }
}
