namespace PcTool8620
{
    partial class FormDeviceAccess
    {
        public void RemoteControlButtonHandler(int ButtonIndex, int ButtonState)
        {
            if (m_DisplayKeyStateInfo.ButtonIndex != ButtonIndex)
            {
                m_DisplayKeyStateInfo.Reset();
            }

            if (ButtonState == 1)
            {
                // Button just pressed.

                m_DisplayKeyStateInfo.Reset();

                // We need only one we receive the key pressed event and another when
                // the key is released.
                m_DisplayKeyStateInfo.ButtonIndex = ButtonIndex;
                m_DisplayKeyStateInfo.ButtonIsPressed = true;
                m_DisplayKeyStateInfo.ButtonDownTimeStamp = System.DateTime.Now;
            }
            else
            {
                // Button just released.
                m_DisplayKeyStateInfo.ButtonIsPressed = false;
                m_DisplayKeyStateInfo.ButtonWasPressed = true;
                m_DisplayKeyStateInfo.ButtonUpTimeStamp = System.DateTime.Now;
            }
        }

        private void TrackBarStateMachineCycle_EditValueChanged(object sender, System.EventArgs e)
        {
            TimerCommStateMachine.Interval = TrackBarStateMachineCycle.Value;
            LabelControlStateMachineCycle.Text = TrackBarStateMachineCycle.Value.ToString() + "ms";
        }

        private void SplitContainerMain_SplitterMoved(object sender, System.EventArgs e)
        {
            GlobalData.I.AppUserSettings.SetSettingValue("FormDeviceAccess_SplitContainerMain_SplitterPosition", SplitContainerMain.SplitterPosition.ToString());
        }

        private void CheckEditConnModemGetOutsideLine_CheckStateChanged(object sender, System.EventArgs e)
        {
            TextEditConnModemOutsideLineNumber.Enabled = CheckEditConnModemGetOutsideLine.Checked;
        }

        private void ButtonEditDownloadGenericFile_EditValueChanged(object sender, System.EventArgs e)
        {
            switch (m_VisibleContent)
            {
                case DeviceAccessVisibleContent.DownloadGenericConfig:
                    m_DownloadGenericFile_LastConfigFile = ButtonEditDownloadGenericFile.Text;
                    break;

                case DeviceAccessVisibleContent.DownloadGenericParam:
                    m_DownloadGenericFile_LastParamFile = ButtonEditDownloadGenericFile.Text;
                    break;

                case DeviceAccessVisibleContent.DownloadGenericCalib:
                    m_DownloadGenericFile_LastCalibFile = ButtonEditDownloadGenericFile.Text;
                    break;

            }
        }
    }
}
