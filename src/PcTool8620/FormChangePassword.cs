/*
 * Dialog that sets a new password for the Operator or Specialist access level. The constructor
 * fills the combo box with the levels allowed for GlobalData.I.AccessLevel and records each item
 * by its combo index. A timer repeatedly enables the change button only for valid input. Enter in
 * a password box triggers the change, while Escape or Cancel close the dialog. A change stores a
 * hash of the setting name joined with the new password, then saves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PcTool8620
{
    public partial class FormChangePassword : XtraForm
    {
        /// <summary>
        /// Maps each combo index to the item added at that index, so the click handler can read the
        /// selected item's Tag.
        /// </summary>
        private Dictionary<int, ComboBoxItemEx> m_ComboBoxItems;

        public FormChangePassword()
        {
            InitializeComponent();

            m_ComboBoxItems = new Dictionary<int, ComboBoxItemEx>();

            // Guest and Operator, and any level not listed, add no entries; the combo then stays
            // empty and the button never enables.
            bool showOperator = false;
            bool showSpecialist = false;

            switch (GlobalData.I.AccessLevel)
            {
                case MxConstants.AccessLevel.Guest:
                case MxConstants.AccessLevel.Operator:
                    break;
                case MxConstants.AccessLevel.Specialist:
                case MxConstants.AccessLevel.Master:
                case MxConstants.AccessLevel.Developer:
                    showOperator = true;
                    showSpecialist = true;
                    break;
            }

            ComboBoxAccessLevel.Properties.Items.Clear();

            ComboBoxItemEx item;
            if (showOperator)
            {
                item = new ComboBoxItemEx();
                // The visible text is localized, while Tag holds the enum name that the click
                // handler compares.
                item.Value = GlobalData.I.LngS("AccessLevel_Operator");
                item.Tag = MxConstants.AccessLevel.Operator.ToString();
                ComboBoxAccessLevel.Properties.Items.Add(item);
                // Count - 1 is the index just added: with both levels shown, Operator is 0 and
                // Specialist is 1.
                m_ComboBoxItems.Add(ComboBoxAccessLevel.Properties.Items.Count - 1, item);
            }
            if (showSpecialist)
            {
                item = new ComboBoxItemEx();
                item.Value = GlobalData.I.LngS("AccessLevel_Specialist");
                item.Tag = MxConstants.AccessLevel.Specialist.ToString();
                ComboBoxAccessLevel.Properties.Items.Add(item);
                m_ComboBoxItems.Add(ComboBoxAccessLevel.Properties.Items.Count - 1, item);
            }

            // No level is preselected, so the button stays disabled until a tick sees valid input.
            ComboBoxAccessLevel.SelectedIndex = -1;
            ButtonChangePassword.Enabled = false;
        }

        private void FormChangePassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void TextBoxNewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only while the button is enabled, so the timer's checks also apply to keyboard
            // submission; the handler does not read the null arguments.
            if (e.KeyCode == Keys.Return && ButtonChangePassword.Enabled)
                ButtonChangePassword_Click(null, null);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Polled on every timer tick instead of on edit events. For example, a level chosen
            // with "abcd" in both boxes enables the button, while "abc" does not, because at least
            // 4 characters are needed after trimming.
            if (ComboBoxAccessLevel.SelectedIndex != -1
                && TextBoxNewPassword.Text.Trim().Length >= 4
                && TextBoxNewPasswordRetry.Text.Trim().Length >= 4
                && TextBoxNewPassword.Text == TextBoxNewPasswordRetry.Text)
            {
                ButtonChangePassword.Enabled = true;
            }
            else
            {
                ButtonChangePassword.Enabled = false;
            }
        }

        private void ButtonChangePassword_Click(object sender, EventArgs e)
        {
            if (ComboBoxAccessLevel.SelectedIndex == -1)
            {
                Console.Beep();
            }
            else if (TextBoxNewPassword.Text != TextBoxNewPasswordRetry.Text)
            {
                Console.Beep();
                GlobalData.I.ShowError(this, GlobalData.I.LngS("Error_ChangePassword_NotEqual"));
            }
            else
            {
                // Relies on m_ComboBoxItems matching the combo order built in the constructor.
                ComboBoxItemEx item = m_ComboBoxItems[ComboBoxAccessLevel.SelectedIndex];

                if (item.Tag == MxConstants.AccessLevel.Operator.ToString())
                {
                    // The hash input is the setting name followed by the password, for example
                    // "PasswordOperatorabcd", so one password gives different stored values for
                    // each level. Save persists the change at once.
                    GlobalData.I.AppAccessSettings.SetSettingValue("PasswordOperator", CryptUtils.CryptUtilsMd5.ComputeHashString("PasswordOperator" + TextBoxNewPassword.Text));
                    GlobalData.I.AppAccessSettings.Save();
                }
                if (item.Tag == MxConstants.AccessLevel.Specialist.ToString())
                {
                    GlobalData.I.AppAccessSettings.SetSettingValue("PasswordSpecialist", CryptUtils.CryptUtilsMd5.ComputeHashString("PasswordSpecialist" + TextBoxNewPassword.Text));
                    GlobalData.I.AppAccessSettings.Save();
                }
                // Reached only after a matching pair of passwords has been stored.
                Close();
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
