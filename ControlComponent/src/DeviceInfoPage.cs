/*
 * A device info panel: the host pushes the device name, firmware version, watchdog timeout,
 * description and board ID in through the public setters, and each Set or Load Default button
 * raises an event carrying the edited value back to the host. No event is raised if the host has
 * not subscribed. Board ID editing stays disabled until the host calls EnableUserDefinedBoardID.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
    public partial class DeviceInfoPage : UserControl
    {
        //宣告事件Delegate
        public delegate void EventHandler_SetWDTTimeoutClick(UInt32 uiTimeout);
        public event EventHandler_SetWDTTimeoutClick SetWDTTimeoutClick;
        public delegate void EventHandler_SetDescriptionClick(string szDescription);
        public event EventHandler_SetDescriptionClick SetDescriptionClick;
        public delegate void EventHandler_LoadDefaultClick();
        public event EventHandler_LoadDefaultClick LoadDefaultClick;
        public delegate void EventHandler_SetUserDefinedBoardIDClick(Byte byUserDefinedID);
        public event EventHandler_SetUserDefinedBoardIDClick SetUserDefinedBoardIDClick;

        //初始化所有控制項
        public DeviceInfoPage()
        {
            //Init
            InitializeComponent();
        }

        #region Public
        //設定裝置名稱
        public void SetDeviceName(string i_szDeviceName)
        {
            //Update gui
            txtDeviceName.Text = i_szDeviceName;
        }

        //設定韌體版本
        public void SetFwVer(string i_szFwVer)
        {
            //Update gui
            txtFwVer.Text = i_szFwVer;
        }

        //設定軟體看門狗時間
        public void SetSoftWDTTimeout(UInt32 i_uiWDTTimeout)
        {
            //Update gui
            // A timeout of 0 means the watchdog is off, so the box is cleared.
            chbxEnableWDT.Checked = i_uiWDTTimeout != 0;
            // Setting 0 here triggers numSoftWDTTimeout_ValueChanged, which raises it to 100, so a
            // disabled watchdog still shows 100 ms. A value above the control's Maximum of 1800000
            // makes the NumericUpDown setter throw ArgumentOutOfRangeException.
            numSoftWDTTimeout.Value = Convert.ToDecimal(i_uiWDTTimeout);
        }

        //設定裝置描述
        public void SetDeviceDesc(string i_szDeviceDesc)
        {
            //Update gui
            txtDescription.Text = i_szDeviceDesc;
        }
        //設定使用者自定義ID
        public void SetUserDefinedBoardID(Byte i_byBoardID)
        {
            // IDs from 0 to 16 are shown as 16 by the ValueChanged clamp (e.g. 5 becomes 16). A
            // byte above the Maximum of 127 makes the setter throw.
            numUserDefinedBID.Value = Convert.ToDecimal(i_byBoardID);
        }

        //賦能使用者自定義ID設定
        public void EnableUserDefinedBoardID()
        {
            // Both the number box and its Set button start disabled in the designer, so board ID
            // editing is possible only after this call.
            numUserDefinedBID.Enabled = true;
            btnSetUserDefinedBID.Enabled = true;
        }
        #endregion

        #region Private
        //設定看門狗逾時時間
        private void btnSetWDTTimeout_Click(object sender, EventArgs e)
        {
            //呼叫應用層委派做出事件動作
            if (SetWDTTimeoutClick != null)
            {
                // After the clamp the value lies between 100 and 1800000 and has no decimals, so
                // the conversion cannot overflow.
                UInt32 uiWDTTimeout = Convert.ToUInt32(numSoftWDTTimeout.Value);
                if (chbxEnableWDT.Checked)
                {
                    SetWDTTimeoutClick(uiWDTTimeout);
                }
                else
                {
                    // Sends 0 when the box is unchecked, the same value SetSoftWDTTimeout reads as
                    // watchdog off.
                    SetWDTTimeoutClick(0);
                }
            }
        }

        //設定裝置描述
        private void btnSetDescription_Click(object sender, EventArgs e)
        {
            //呼叫應用層委派做出事件動作
            if (SetDescriptionClick != null) SetDescriptionClick(txtDescription.Text);
        }

        //載入預設值
        private void btnLoadDefault_Click(object sender, EventArgs e)
        {
            //呼叫應用層委派做出事件動作
            if (LoadDefaultClick != null) LoadDefaultClick();
        }

        //設定裝置ID
        private void btnSetUserDefinedBID_Click(object sender, EventArgs e)
        {
            if (SetUserDefinedBoardIDClick != null)
                SetUserDefinedBoardIDClick(Convert.ToByte(numUserDefinedBID.Value));
        }

        //限制自定義ID起始值
        private void numUserDefinedBID_ValueChanged(object sender, EventArgs e)
        {
            // Re-setting 16 when it is already 16 raises no further ValueChanged, so the handler
            // does not loop.
            if (numUserDefinedBID.Value <= 16) numUserDefinedBID.Value = 16;
        }

        //限制看門狗逾時時間起始值
        private void numSoftWDTTimeout_ValueChanged(object sender, EventArgs e)
        {
            if (numSoftWDTTimeout.Value <= 100) numSoftWDTTimeout.Value = 100;
        }

        //起動看門狗
        private void chbxEnableWDT_CheckedChanged(object sender, EventArgs e)
        {
            // The timeout can be edited only while the watchdog is checked.
            numSoftWDTTimeout.Enabled = chbxEnableWDT.Checked;
        }
        #endregion
    }
}
