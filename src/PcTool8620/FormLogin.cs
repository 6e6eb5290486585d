/*
 * Builds the login dialog and sets the application's access level when the password matches. The
 * constructor lists the offered levels in the combo box and records each item by its position. A
 * timer keeps Login enabled only while a level is chosen and a password is typed. The Login
 * handler rebuilds the stored hash from the chosen level and the typed text, and compares it with
 * the access settings. On a match it sets GlobalData.I.AccessLevel and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PcTool8620
{
    /// <summary>
    /// Logs in at an access level with its password. The password is checked against the access
    /// file the same way FormChangePassword stores it: lowercase MD5 hex of "Password" + level
    /// name + password. Master and Developer are offered only when their settings
    /// AccessLevelMasterVisible and AccessLevelDeveloperVisible are "1".
    /// </summary>
    public partial class FormLogin : XtraForm
    {
        /// <summary>
        /// Combo position to item. Positions follow add order, so hidden levels shift them: with
        /// Master hidden and Developer shown, Developer is index 2.
        /// </summary>
        private Dictionary<int, ComboBoxItemEx> m_ComboBoxItems;

        public FormLogin()
        {
            InitializeComponent();

            m_ComboBoxItems = new Dictionary<int, ComboBoxItemEx>();

            ComboBoxAccessLevel.Properties.Items.Clear();

            AddAccessLevel(GlobalData.I.LngS("AccessLevel_Operator"), MxConstants.AccessLevel.Operator);
            AddAccessLevel(GlobalData.I.LngS("AccessLevel_Specialist"), MxConstants.AccessLevel.Specialist);
            if (GlobalData.I.AppSettings.GetSettingValue("AccessLevelMasterVisible") == "1")
            {
                AddAccessLevel(GlobalData.I.LngS("AccessLevel_Master"), MxConstants.AccessLevel.Master);
            }
            if (GlobalData.I.AppSettings.GetSettingValue("AccessLevelDeveloperVisible") == "1")
            {
                AddAccessLevel(GlobalData.I.LngS("AccessLevel_Developer"), MxConstants.AccessLevel.Developer);
            }

            // Nothing is preselected, so the user must pick a level before the timer enables
            // Login.
            ComboBoxAccessLevel.SelectedIndex = -1;
            ButtonLogin.Enabled = false;
        }

        private void AddAccessLevel(string Caption, MxConstants.AccessLevel Level)
        {
            ComboBoxItemEx item = new ComboBoxItemEx();
            item.Value = Caption;
            item.Tag = Level.ToString();
            ComboBoxAccessLevel.Properties.Items.Add(item);
            // Count - 1 is the index the item just got; this holds because the list was cleared
            // before the first add.
            m_ComboBoxItems.Add(ComboBoxAccessLevel.Properties.Items.Count - 1, item);
        }

        private void FormLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void TextBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter calls the handler only when the button is enabled, so it passes the same
            // checks as a click.
            if (e.KeyCode == Keys.Return && ButtonLogin.Enabled)
                ButtonLogin_Click(null, null);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Polled on each tick rather than on change events; both a level and a non-empty
            // password are needed.
            ButtonLogin.Enabled = ComboBoxAccessLevel.SelectedIndex != -1 && TextBoxPassword.Text != "";
        }

        private void ButtonLogin_Click(object sender, EventArgs e)
        {
            // The handler can also be called directly from the Enter key, so the selection is
            // checked again here.
            if (ComboBoxAccessLevel.SelectedIndex == -1)
            {
                Console.Beep();
                return;
            }

            ComboBoxItemEx item = m_ComboBoxItems[ComboBoxAccessLevel.SelectedIndex];
            // Tag holds the enum name, e.g. "Operator", so the hashed text is "PasswordOperator"
            // plus the typed password, and "PasswordOperator" is also the setting holding the
            // stored hash.
            string Hash = CryptUtils.CryptUtilsMd5.ComputeHashString("Password" + item.Tag + TextBoxPassword.Text);

            if (Hash != GlobalData.I.AppAccessSettings.GetSettingValue("Password" + item.Tag))
            {
                Console.Beep();
                GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_Login_PasswordNotValid"));
                // Clearing the password makes the next tick disable Login until a new one is
                // typed.
                TextBoxPassword.Text = "";
                return;
            }

            // Tag came from Level.ToString(), so parsing it gives back the chosen AccessLevel.
            GlobalData.I.AccessLevel = (MxConstants.AccessLevel)Enum.Parse(typeof(MxConstants.AccessLevel), item.Tag);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
