/*
 * A WinForms control for the settings of an analog-input device's channels. The host pushes values
 * in through the public Set…ComboBox and Refresh… methods. When a Set, Enable, Disable or Clear
 * button is pressed, the control raises a matching event with the chosen values and leaves the
 * action to the host. RefreshChSelectString picks which channel's type, alarm settings and alarm
 * status the widgets show. Per-channel arrays sized by the constructor's channel count cache these
 * values. SetTypeComboBox and RefreshTypeAlarm must run before the type and alarm Set button is
 * used.
 */
namespace ControlComponent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AISettingControl : UserControl
    {
        /// <summary>
        /// Fixed start of the channel group box caption; RefreshChSelectString adds the bracketed
        /// channel list after it.
        /// </summary>
        private const string GBXChString = "Selected Channel";
        private IContainer components = null;
        /// <summary>
        /// Index of the channel whose values the type and alarm widgets show, taken as the first
        /// entry of the last non-empty selection; it starts at 0.
        /// </summary>
        private byte m_byChSelected;
        /// <summary>
        /// Channel count. It sizes every per-channel array and the sample-rate array sent by
        /// btnSetSamplerate_Click.
        /// </summary>
        private byte m_byAIChannel;
        /// <summary>
        /// Runs parallel to the cbxTypeCode items, so item i stands for code
        /// m_bySupportTypeCode[i]. RefreshType(byte) binary-searches it, so it must be in ascending
        /// order.
        /// </summary>
        private byte[] m_bySupportTypeCode;
        /// <summary>
        /// Per-channel cache of type and alarm settings. RefreshTypeAlarm fills it from the host,
        /// and btnSetAITypeAlarm_Click overwrites the selected channel's entry before sending it.
        /// </summary>
        private byte[] m_byAITypeCode;
        private byte[] m_byHiAlarmEnBits;
        private byte[] m_byLoAlarmEnBits;
        private byte[] m_byHiAlarmMdBits;
        private byte[] m_byLoAlarmMdBits;
        private float[] m_fHiAlarmLimit;
        private float[] m_fLoAlarmLimit;
        /// <summary>
        /// Per-channel alarm status copied by RefreshAlarmStatus.
        /// </summary>
        private byte[] m_byHiAlarmStatus;
        private byte[] m_byLoAlarmStatus;
        private GroupBox gbxCalibration;
        private Button btnSpan;
        private Button btnZero;
        private GroupBox gbxDeviceSetting;
        private Label labDataFormat;
        private ComboBox cbxDataFormat;
        private ComboBox cbxFilterRejection;
        private Label labFilterRejection;
        private Label labWireDetection;
        private ComboBox cbxWireDetection;
        private GroupBox gbxCJCOffset;
        private Label labelDegreeC;
        private NumericUpDown numCJCOffset;
        private CheckBox chbxCJCOffsetEnable;
        private Button btnSetDeviceSetting;
        private Button btnSetCJCOffset;
        private GroupBox gbxSelCh;
        private Button btnSetType;
        private ComboBox cbxTypeCode;
        private Label labType;
        private Label labChEnable;
        private Button btnChDisable;
        private Button btnChEnable;
        private CheckBox chbxSetAll;
        private Label labCJCOffset;
        private Label labCJCTemp;
        private Label label2;
        private TextBox txtCJCTemp;
        private GroupBox gbxSampleSetting;
        private Button btnSetSamplerate;
        private ComboBox cbxSampleRate;
        private Label label4;
        private ComboBox comboBox3;
        private Label label5;
        private Label label1;
        private Label labChCJCEnable;
        private NumericUpDown numChCJCOffset;
        private Button btnSetChCJCOffset;
        private GroupBox gbxHiAlarmSetting;
        private ComboBox cbxHiAlarmMode;
        private Label label7;
        private Label lbHiUnit;
        private TextBox txtHiAlarmLimit;
        private Label label6;
        private CheckBox chbxHiAlarmEnable;
        private GroupBox gbxLoAlarmSetting;
        private ComboBox cbxLoAlarmMode;
        private Label label3;
        private Label lbLoUnit;
        private TextBox txtLoAlarmLimit;
        private Label label9;
        private Button btnClearLoAlarm;
        private CheckBox chbxLoAlarmEnable;
        private Label lbCh;
        private Button btnSetAITypeAlarm;
        private Panel pnlSetXBAI;
        private CheckBox chbxHiStatus;
        private Button btnClearHiAlarm;
        private CheckBox chbxLoStatus;

        /// <summary>
        /// Each event is raised only from its button's Click handler, and only after a null check,
        /// so a click with no subscriber does nothing.
        /// </summary>
        public event EventHandler_DeviceSettingClick DeviceSettingClick;

        public event EventHandler_SampleSettingClick SampleSettingClick;

        public event EventHandler_SetTypeClick SetTypeClick;

        public event EventHandler_CJCSettingClick CJCSettingClick;

        public event EventHandler_ZeroCalibrationClick ZeroCalibrationClick;

        public event EventHandler_SpanCalibrationClick SpanCalibrationClick;

        public event EventHandler_SetChCJCOffsetClick SetChCJCOffsetClick;

        public event EventHandler_ChEnableClick ChEnableClick;

        public event EventHandler_ChDisableClick ChDisableClick;

        public event EventHandler_ClearHiAlarmClick ClearHiAlarmClick;

        public event EventHandler_ClearLoAlarmClick ClearLoAlarmClick;

        public event EventHandler_SetTypeAlarmClick SetTypeAlarmClick;

        public delegate void EventHandler_CJCSettingClick(bool bCJCEnable, float fCJCOffset);

        public delegate void EventHandler_ChDisableClick(bool bSetAll);

        public delegate void EventHandler_ChEnableClick(bool bSetAll);

        public delegate void EventHandler_ClearHiAlarmClick(bool bSetAll);

        public delegate void EventHandler_ClearLoAlarmClick(bool bSetAll);

        public delegate void EventHandler_DeviceSettingClick(byte byDataFormat, byte byFilterRejection, byte byWireDetection);

        public delegate void EventHandler_SampleSettingClick(uint[] dwSamplerate);

        public delegate void EventHandler_SetChCJCOffsetClick(bool bSetAll, float fChCJCOffset);

        public delegate void EventHandler_SetTypeAlarmClick(bool bSetAll, byte byAIType, byte byHiAlarmEnable, byte byLoAlarmEnable, byte byHiAlarmMode, byte byLoAlarmMode, float fHiAlarmLimit, float fLoAlarmLimit);

        public delegate void EventHandler_SetTypeClick(bool bSetAll, byte byTypeCode);

        public delegate void EventHandler_SpanCalibrationClick();

        public delegate void EventHandler_ZeroCalibrationClick();

        /// <summary>
        /// The layout is built first, then the channel count is stored. The count fixes the length
        /// of the arrays allocated later by RefreshTypeAlarm, RefreshAlarmStatus and
        /// btnSetSamplerate_Click.
        /// </summary>
        public AISettingControl(byte i_byAIChannel)
        {
            this.InitializeComponent();
            this.m_byAIChannel = i_byAIChannel;
        }

        /// <summary>
        /// These properties hand out the group boxes and the panel so the host can hide, move or
        /// resize whole sections.
        /// </summary>
        public GroupBox gbxSelCh_AISettingCtrl
        {
            get
            {
                return this.gbxSelCh;
            }
        }

        public GroupBox gbxSampleSetting_AISettingCtrl
        {
            get
            {
                return this.gbxSampleSetting;
            }
        }

        public GroupBox gbxDeviceSetting_AISettingCtrl
        {
            get
            {
                return this.gbxDeviceSetting;
            }
        }

        public GroupBox gbxCJCOffset_AISettingCtrl
        {
            get
            {
                return this.gbxCJCOffset;
            }
        }

        public GroupBox gbxHiAlarmSetting_AISettingCtrl
        {
            get
            {
                return this.gbxHiAlarmSetting;
            }
        }

        public GroupBox gbxLoAlarmSetting_AISettingCtrl
        {
            get
            {
                return this.gbxLoAlarmSetting;
            }
        }

        public Panel pnlAlarmSetting_AISettingCtrl
        {
            get
            {
                return this.pnlSetXBAI;
            }
        }

        /// <summary>
        /// Swaps the single type Set button for the Set button in pnlSetXBAI, which sends the type
        /// and both alarm settings in one event.
        /// </summary>
        public void RemoveBntSetType()
        {
            this.btnSetType.Visible = false;
            this.btnSetAITypeAlarm.Visible = true;
        }

        /// <summary>
        /// Fills the type list and keeps a copy of the matching codes. szType and byCode must be
        /// the same length and in the same order, because btnSetType_Click maps the selected index
        /// straight into the code copy.
        /// </summary>
        public void SetTypeComboBox(string[] szType, byte[] byCode)
        {
            this.SetComboBox(this.cbxTypeCode, szType);
            this.m_bySupportTypeCode = new byte[byCode.Length];
            System.Array.Copy(byCode, this.m_bySupportTypeCode, byCode.Length);
        }

        public void SetDataFormatComboBox(string[] szDataFormat)
        {
            this.SetComboBox(this.cbxDataFormat, szDataFormat);
        }

        public void SetFilterRejectionComboBox(string[] szFilterRejection)
        {
            this.SetComboBox(this.cbxFilterRejection, szFilterRejection);
        }

        public void SetWireDetectionComboBox(string[] szWireDetection)
        {
            this.SetComboBox(this.cbxWireDetection, szWireDetection);
        }

        /// <summary>
        /// An index past the last item clears the selection. For example, with 5 items an index of
        /// 7 sets SelectedIndex to -1.
        /// </summary>
        public void RefreshType(int i_iIdx)
        {
            if (i_iIdx > this.cbxTypeCode.Items.Count - 1)
            {
                this.cbxTypeCode.SelectedIndex = -1;
            }
            else
            {
                this.cbxTypeCode.SelectedIndex = i_iIdx;
            }
        }

        /// <summary>
        /// Selects the item whose code matches. For example, with codes {5, 6, 7} and byTypeCode 6,
        /// BinarySearch returns 1. A code not in the list gives a negative result, and the current
        /// selection stays. SetTypeComboBox must have run first, or the search has no array.
        /// </summary>
        public void RefreshType(byte byTypeCode)
        {
            int iIdx = System.Array.BinarySearch<byte>(this.m_bySupportTypeCode, byTypeCode);
            if (iIdx >= 0)
            {
                this.cbxTypeCode.SelectedIndex = iIdx;
            }
        }

        /// <summary>
        /// Only the opposite action stays clickable: an enabled channel can only be disabled, and a
        /// disabled one only enabled.
        /// </summary>
        public void RefreshChEnable(bool bEnable)
        {
            this.btnChEnable.Enabled = !bEnable;
            this.btnChDisable.Enabled = bEnable;
        }

        /// <summary>
        /// The offset box is greyed out when the channel's CJC is off, but its value is still
        /// updated. A value outside the box's Minimum and Maximum makes setting Value throw.
        /// </summary>
        public void RefreshChCJCEnable(bool bEnable, float fChCJCOffset)
        {
            this.numChCJCOffset.Enabled = bEnable;
            this.numChCJCOffset.Value = System.Convert.ToDecimal(fChCJCOffset);
        }

        /// <summary>
        /// Only the first channel's rate is read. 10 selects "10Hz" (index 0), and any other value
        /// selects "200Hz" (index 1), matching the item order set in InitializeComponent.
        /// </summary>
        public void RefreshChSampleRate(uint[] dwSampleRate)
        {
            if (dwSampleRate[0] == 10u)
            {
                this.cbxSampleRate.SelectedIndex = 0;
            }
            else
            {
                this.cbxSampleRate.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same bounds rule as RefreshType(int): an index past the end clears the selection.
        /// </summary>
        public void RefreshDataFormat(int i_iIdx)
        {
            if (i_iIdx > this.cbxDataFormat.Items.Count - 1)
            {
                this.cbxDataFormat.SelectedIndex = -1;
            }
            else
            {
                this.cbxDataFormat.SelectedIndex = i_iIdx;
            }
        }

        public void RefreshFilterRejection(int i_iIdx)
        {
            if (i_iIdx > this.cbxFilterRejection.Items.Count - 1)
            {
                this.cbxFilterRejection.SelectedIndex = -1;
            }
            else
            {
                this.cbxFilterRejection.SelectedIndex = i_iIdx;
            }
        }

        public void RefreshWireDetection(int i_iIdx)
        {
            if (i_iIdx > this.cbxWireDetection.Items.Count - 1)
            {
                this.cbxWireDetection.SelectedIndex = -1;
            }
            else
            {
                this.cbxWireDetection.SelectedIndex = i_iIdx;
            }
        }

        /// <summary>
        /// Shows the device-wide CJC enable flag and offset. The offset must lie within
        /// numCJCOffset's range, or setting Value throws.
        /// </summary>
        public void RefreshCJCSetting(bool i_bEnable, float i_fCJCOffset)
        {
            this.chbxCJCOffsetEnable.Checked = i_bEnable;
            this.numCJCOffset.Value = System.Convert.ToDecimal(i_fCJCOffset);
        }

        /// <summary>
        /// Each input array must hold at least m_byAIChannel entries. Fresh arrays are allocated on
        /// every call, so values from an earlier call are dropped.
        /// </summary>
        public void RefreshTypeAlarm(byte[] by_type, byte[] by_hiEnBits, byte[] by_loEnBits, byte[] by_hiMdBits, byte[] by_loMdBits, float[] f_hiLimit, float[] f_loLimit)
        {
            this.m_byAITypeCode = new byte[this.m_byAIChannel];
            this.m_byHiAlarmEnBits = new byte[this.m_byAIChannel];
            this.m_byHiAlarmMdBits = new byte[this.m_byAIChannel];
            this.m_fHiAlarmLimit = new float[this.m_byAIChannel];
            this.m_byLoAlarmEnBits = new byte[this.m_byAIChannel];
            this.m_byLoAlarmMdBits = new byte[this.m_byAIChannel];
            this.m_fLoAlarmLimit = new float[this.m_byAIChannel];
            for (int i = 0; i < this.m_byAIChannel; i++)
            {
                this.m_byAITypeCode[i] = by_type[i];
                this.m_byHiAlarmEnBits[i] = by_hiEnBits[i];
                this.m_byHiAlarmMdBits[i] = by_hiMdBits[i];
                this.m_fHiAlarmLimit[i] = f_hiLimit[i];
                this.m_byLoAlarmEnBits[i] = by_loEnBits[i];
                this.m_byLoAlarmMdBits[i] = by_loMdBits[i];
                this.m_fLoAlarmLimit[i] = f_loLimit[i];
                // Only the selected channel updates the widgets; the other channels are only
                // cached.
                if (i == this.m_byChSelected)
                {
                    this.RefreshType(by_type[i]);
                    // Type codes 6, 7 and 26 label both limits in mA; every other code labels them
                    // in V.
                    switch (by_type[i])
                    {
                        case 6:
                        case 7:
                        case 26:
                            this.lbHiUnit.Text = "mA";
                            this.lbLoUnit.Text = "mA";
                            break;
                        default:
                            this.lbHiUnit.Text = "V";
                            this.lbLoUnit.Text = "V";
                            break;
                    }
                    if (by_hiEnBits[i] > 0)
                    {
                        this.chbxHiAlarmEnable.Checked = true;
                    }
                    else
                    {
                        this.chbxHiAlarmEnable.Checked = false;
                    }
                    // A nonzero mode value selects index 1 ("Latch") and zero selects index 0
                    // ("Momentary"), following the item order in InitializeComponent.
                    if (by_hiMdBits[i] > 0)
                    {
                        this.cbxHiAlarmMode.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cbxHiAlarmMode.SelectedIndex = 0;
                    }
                    this.txtHiAlarmLimit.Text = f_hiLimit[i].ToString();
                    if (by_loEnBits[i] > 0)
                    {
                        this.chbxLoAlarmEnable.Checked = true;
                    }
                    else
                    {
                        this.chbxLoAlarmEnable.Checked = false;
                    }
                    if (by_loMdBits[i] > 0)
                    {
                        this.cbxLoAlarmMode.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cbxLoAlarmMode.SelectedIndex = 0;
                    }
                    this.txtLoAlarmLimit.Text = f_loLimit[i].ToString();
                }
            }
        }

        public void RefreshChSelectString(int[] i_iSelCh)
        {
            // With an empty array, the previous selection is kept and the caption reads
            // "Selected Channel ()".
            if (i_iSelCh.Length > 0)
            {
                this.m_byChSelected = (byte)i_iSelCh[0];
            }
            // Example: {2, 5} builds " (2, 5, " and then trims the trailing ", ". The caption
            // becomes "Selected Channel (2, 5)" and lbCh shows "2".
            string str = " (";
            for (int i = 0; i < i_iSelCh.Length; i++)
            {
                str = str + i_iSelCh[i].ToString() + ", ";
            }
            if (i_iSelCh.Length > 0)
                str = str.Substring(0, str.Length - 2);
            str = str + ")";
            this.lbCh.Text = this.m_byChSelected.ToString();
            this.gbxSelCh.Text = GBXChString + str;
        }

        public void RefreshCJCValue(float i_fCJCValue)
        {
            this.txtCJCTemp.Text = i_fCJCValue.ToString();
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold off repainting while the items are replaced. The first
        /// item is selected so a later Set click has a valid index. An empty list leaves
        /// SelectedIndex at -1, and the Set handlers that check for that then send nothing.
        /// </summary>
        private void SetComboBox(ComboBox cbxToSet, string[] szItem)
        {
            cbxToSet.BeginUpdate();
            cbxToSet.Items.Clear();
            for (int i = 0; i < szItem.Length; i++)
            {
                cbxToSet.Items.Add(szItem[i]);
            }
            if (cbxToSet.Items.Count > 0)
            {
                cbxToSet.SelectedIndex = 0;
            }
            cbxToSet.EndUpdate();
        }

        /// <summary>
        /// Set All is passed along so the host can apply the action to every channel instead of
        /// only the selected one.
        /// </summary>
        private void btnChEnable_Click(object sender, System.EventArgs e)
        {
            if (this.ChEnableClick != null)
            {
                this.ChEnableClick(this.chbxSetAll.Checked);
            }
        }

        private void btnChDisable_Click(object sender, System.EventArgs e)
        {
            if (this.ChDisableClick != null)
            {
                this.ChDisableClick(this.chbxSetAll.Checked);
            }
        }

        private void btnSetType_Click(object sender, System.EventArgs e)
        {
            // If no type is selected, SelectedIndex is -1 and nothing is sent.
            if (this.SetTypeClick != null && this.cbxTypeCode.SelectedIndex >= 0)
            {
                this.SetTypeClick(this.chbxSetAll.Checked, this.m_bySupportTypeCode[this.cbxTypeCode.SelectedIndex]);
            }
        }

        private void btnSetDeviceSetting_Click(object sender, System.EventArgs e)
        {
            // With no selection in one of the lists (index -1) nothing is sent.
            if (this.DeviceSettingClick != null && this.cbxDataFormat.SelectedIndex >= 0 && this.cbxFilterRejection.SelectedIndex >= 0 && this.cbxWireDetection.SelectedIndex >= 0)
            {
                // The selected indexes are sent as the raw codes, so item order must match the
                // device encoding.
                this.DeviceSettingClick(System.Convert.ToByte(this.cbxDataFormat.SelectedIndex), System.Convert.ToByte(this.cbxFilterRejection.SelectedIndex), System.Convert.ToByte(this.cbxWireDetection.SelectedIndex));
            }
        }

        /// <summary>
        /// Sends the device-wide CJC enable flag and offset. The decimal in the numeric box is
        /// converted to float.
        /// </summary>
        private void btnSetCJCOffset_Click(object sender, System.EventArgs e)
        {
            if (this.CJCSettingClick != null)
            {
                this.CJCSettingClick(this.chbxCJCOffsetEnable.Checked, System.Convert.ToSingle(this.numCJCOffset.Value));
            }
        }

        private void btnZero_Click(object sender, System.EventArgs e)
        {
            if (this.ZeroCalibrationClick != null)
            {
                this.ZeroCalibrationClick();
            }
        }

        private void btnSpan_Click(object sender, System.EventArgs e)
        {
            if (this.SpanCalibrationClick != null)
            {
                this.SpanCalibrationClick();
            }
        }

        /// <summary>
        /// The offset is sent even when numChCJCOffset is greyed out by RefreshChCJCEnable.
        /// </summary>
        private void btnSetChCJCOffset_Click(object sender, System.EventArgs e)
        {
            if (this.SetChCJCOffsetClick != null)
            {
                this.SetChCJCOffsetClick(this.chbxSetAll.Checked, System.Convert.ToSingle(this.numChCJCOffset.Value));
            }
        }

        /// <summary>
        /// Every channel gets the same rate, looked up by the selected index in {10, 200}. For
        /// example, picking "200Hz" with 4 channels sends {200, 200, 200, 200}. The array's order
        /// must match the cbxSampleRate items.
        /// </summary>
        private void btnSetSamplerate_Click(object sender, System.EventArgs e)
        {
            uint[] dwSampleRate = new uint[this.m_byAIChannel];
            uint[] dwItemSampleRate = new uint[] { 10u, 200u };
            if (this.SampleSettingClick != null)
            {
                for (int i = 0; i < this.m_byAIChannel; i++)
                {
                    dwSampleRate[i] = dwItemSampleRate[this.cbxSampleRate.SelectedIndex];
                }
                this.SampleSettingClick(dwSampleRate);
            }
        }

        private void AISettingControl_Load(object sender, System.EventArgs e)
        {
        }

        private void btnSetAITypeAlarm_Click(object sender, System.EventArgs e)
        {
            // The limits are parsed with the current culture. Empty or non-numeric limits, or
            // no type selected, send nothing to the device.
            float fHiLimit, fLoLimit;
            if (this.SetTypeAlarmClick != null && float.TryParse(this.txtHiAlarmLimit.Text, out fHiLimit) && float.TryParse(this.txtLoAlarmLimit.Text, out fLoLimit) && this.cbxTypeCode.SelectedIndex >= 0)
            {
                // The checkbox becomes the enable byte 1 or 0. The mode index, 0 for Momentary and
                // 1 for Latch, is sent as the mode byte. For example, enabled, Latch and "2.5"
                // send 1, 1 and 2.5f.
                if (this.chbxHiAlarmEnable.Checked)
                {
                    this.m_byHiAlarmEnBits[this.m_byChSelected] = 1;
                }
                else
                {
                    this.m_byHiAlarmEnBits[this.m_byChSelected] = 0;
                }
                this.m_byHiAlarmMdBits[this.m_byChSelected] = (byte)this.cbxHiAlarmMode.SelectedIndex;
                this.m_fHiAlarmLimit[this.m_byChSelected] = fHiLimit;
                if (this.chbxLoAlarmEnable.Checked)
                {
                    this.m_byLoAlarmEnBits[this.m_byChSelected] = 1;
                }
                else
                {
                    this.m_byLoAlarmEnBits[this.m_byChSelected] = 0;
                }
                this.m_byLoAlarmMdBits[this.m_byChSelected] = (byte)this.cbxLoAlarmMode.SelectedIndex;
                this.m_fLoAlarmLimit[this.m_byChSelected] = fLoLimit;
                // This needs RefreshTypeAlarm to have run first, because the per-channel arrays
                // are only allocated there and stay null until then.
                this.m_byAITypeCode[this.m_byChSelected] = this.m_bySupportTypeCode[this.cbxTypeCode.SelectedIndex];
                // Even with Set All checked, the values sent are the selected channel's; the host
                // applies them more widely.
                this.SetTypeAlarmClick(this.chbxSetAll.Checked, this.m_byAITypeCode[this.m_byChSelected], this.m_byHiAlarmEnBits[this.m_byChSelected], this.m_byLoAlarmEnBits[this.m_byChSelected], this.m_byHiAlarmMdBits[this.m_byChSelected], this.m_byLoAlarmMdBits[this.m_byChSelected], this.m_fHiAlarmLimit[this.m_byChSelected], this.m_fLoAlarmLimit[this.m_byChSelected]);
            }
        }

        private void btnClearHiAlarm_Click(object sender, System.EventArgs e)
        {
            if (this.ClearHiAlarmClick != null)
            {
                this.ClearHiAlarmClick(this.chbxSetAll.Checked);
            }
        }

        private void btnClearLoAlarm_Click(object sender, System.EventArgs e)
        {
            if (this.ClearLoAlarmClick != null)
            {
                this.ClearLoAlarmClick(this.chbxSetAll.Checked);
            }
        }

        /// <summary>
        /// Each input array must hold at least m_byAIChannel entries. Only the selected channel's
        /// status drives the two status checkboxes, and a nonzero value ticks its box.
        /// </summary>
        public void RefreshAlarmStatus(byte[] hiBits, byte[] loBits)
        {
            this.m_byHiAlarmStatus = new byte[this.m_byAIChannel];
            this.m_byLoAlarmStatus = new byte[this.m_byAIChannel];
            for (int i = 0; i < this.m_byAIChannel; i++)
            {
                this.m_byHiAlarmStatus[i] = hiBits[i];
                this.m_byLoAlarmStatus[i] = loBits[i];
                if (i == this.m_byChSelected)
                {
                    if (hiBits[i] > 0)
                    {
                        this.chbxHiStatus.Checked = true;
                    }
                    else
                    {
                        this.chbxHiStatus.Checked = false;
                    }
                    if (loBits[i] > 0)
                    {
                        this.chbxLoStatus.Checked = true;
                    }
                    else
                    {
                        this.chbxLoStatus.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the container of designer components, if one exists, before the base control
        /// releases its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The calibration box, the data-format controls and comboBox3 start
        /// hidden, and btnSetAITypeAlarm stays hidden until RemoveBntSetType shows it. The
        /// "10Hz"/"200Hz" and "Momentary"/"Latch" item orders here are relied on by the sample-rate
        /// and alarm-mode index mapping elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxCalibration = new System.Windows.Forms.GroupBox();
            this.btnSpan = new System.Windows.Forms.Button();
            this.btnZero = new System.Windows.Forms.Button();
            this.gbxDeviceSetting = new System.Windows.Forms.GroupBox();
            this.btnSetDeviceSetting = new System.Windows.Forms.Button();
            this.cbxWireDetection = new System.Windows.Forms.ComboBox();
            this.cbxFilterRejection = new System.Windows.Forms.ComboBox();
            this.labWireDetection = new System.Windows.Forms.Label();
            this.labFilterRejection = new System.Windows.Forms.Label();
            this.cbxDataFormat = new System.Windows.Forms.ComboBox();
            this.labDataFormat = new System.Windows.Forms.Label();
            this.gbxCJCOffset = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCJCTemp = new System.Windows.Forms.TextBox();
            this.labCJCTemp = new System.Windows.Forms.Label();
            this.labCJCOffset = new System.Windows.Forms.Label();
            this.btnSetCJCOffset = new System.Windows.Forms.Button();
            this.labelDegreeC = new System.Windows.Forms.Label();
            this.numCJCOffset = new System.Windows.Forms.NumericUpDown();
            this.chbxCJCOffsetEnable = new System.Windows.Forms.CheckBox();
            this.gbxSelCh = new System.Windows.Forms.GroupBox();
            this.lbCh = new System.Windows.Forms.Label();
            this.chbxSetAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labChCJCEnable = new System.Windows.Forms.Label();
            this.numChCJCOffset = new System.Windows.Forms.NumericUpDown();
            this.labChEnable = new System.Windows.Forms.Label();
            this.btnChDisable = new System.Windows.Forms.Button();
            this.btnChEnable = new System.Windows.Forms.Button();
            this.btnSetChCJCOffset = new System.Windows.Forms.Button();
            this.btnSetType = new System.Windows.Forms.Button();
            this.cbxTypeCode = new System.Windows.Forms.ComboBox();
            this.labType = new System.Windows.Forms.Label();
            this.gbxSampleSetting = new System.Windows.Forms.GroupBox();
            this.btnSetSamplerate = new System.Windows.Forms.Button();
            this.cbxSampleRate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbxHiAlarmSetting = new System.Windows.Forms.GroupBox();
            this.chbxHiStatus = new System.Windows.Forms.CheckBox();
            this.cbxHiAlarmMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbHiUnit = new System.Windows.Forms.Label();
            this.txtHiAlarmLimit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnClearHiAlarm = new System.Windows.Forms.Button();
            this.chbxHiAlarmEnable = new System.Windows.Forms.CheckBox();
            this.gbxLoAlarmSetting = new System.Windows.Forms.GroupBox();
            this.chbxLoStatus = new System.Windows.Forms.CheckBox();
            this.cbxLoAlarmMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbLoUnit = new System.Windows.Forms.Label();
            this.txtLoAlarmLimit = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnClearLoAlarm = new System.Windows.Forms.Button();
            this.chbxLoAlarmEnable = new System.Windows.Forms.CheckBox();
            this.btnSetAITypeAlarm = new System.Windows.Forms.Button();
            this.pnlSetXBAI = new System.Windows.Forms.Panel();
            this.gbxCalibration.SuspendLayout();
            this.gbxDeviceSetting.SuspendLayout();
            this.gbxCJCOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCJCOffset)).BeginInit();
            this.gbxSelCh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChCJCOffset)).BeginInit();
            this.gbxSampleSetting.SuspendLayout();
            this.gbxHiAlarmSetting.SuspendLayout();
            this.gbxLoAlarmSetting.SuspendLayout();
            this.pnlSetXBAI.SuspendLayout();
            base.SuspendLayout();
            this.gbxCalibration.Controls.Add(this.btnSpan);
            this.gbxCalibration.Controls.Add(this.btnZero);
            this.gbxCalibration.Location = new System.Drawing.Point(0, 288);
            this.gbxCalibration.Name = "gbxCalibration";
            this.gbxCalibration.Size = new System.Drawing.Size(166, 45);
            this.gbxCalibration.TabIndex = 1;
            this.gbxCalibration.TabStop = false;
            this.gbxCalibration.Text = "Calibration";
            this.gbxCalibration.Visible = false;
            this.btnSpan.Location = new System.Drawing.Point(85, 16);
            this.btnSpan.Name = "btnSpan";
            this.btnSpan.Size = new System.Drawing.Size(75, 23);
            this.btnSpan.TabIndex = 15;
            this.btnSpan.Text = "Span";
            this.btnSpan.UseVisualStyleBackColor = true;
            this.btnSpan.Click += new System.EventHandler(this.btnSpan_Click);
            this.btnZero.Location = new System.Drawing.Point(6, 16);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(75, 23);
            this.btnZero.TabIndex = 15;
            this.btnZero.Text = "Zero";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            this.gbxDeviceSetting.Controls.Add(this.btnSetDeviceSetting);
            this.gbxDeviceSetting.Controls.Add(this.cbxWireDetection);
            this.gbxDeviceSetting.Controls.Add(this.cbxFilterRejection);
            this.gbxDeviceSetting.Controls.Add(this.labWireDetection);
            this.gbxDeviceSetting.Controls.Add(this.labFilterRejection);
            this.gbxDeviceSetting.Controls.Add(this.cbxDataFormat);
            this.gbxDeviceSetting.Controls.Add(this.labDataFormat);
            this.gbxDeviceSetting.Location = new System.Drawing.Point(0, 132);
            this.gbxDeviceSetting.Name = "gbxDeviceSetting";
            this.gbxDeviceSetting.Size = new System.Drawing.Size(300, 73);
            this.gbxDeviceSetting.TabIndex = 0;
            this.gbxDeviceSetting.TabStop = false;
            this.gbxDeviceSetting.Text = "Device Setting";
            this.btnSetDeviceSetting.Location = new System.Drawing.Point(242, 13);
            this.btnSetDeviceSetting.Name = "btnSetDeviceSetting";
            this.btnSetDeviceSetting.Size = new System.Drawing.Size(55, 23);
            this.btnSetDeviceSetting.TabIndex = 11;
            this.btnSetDeviceSetting.Text = "Set";
            this.btnSetDeviceSetting.UseVisualStyleBackColor = true;
            this.btnSetDeviceSetting.Click += new System.EventHandler(this.btnSetDeviceSetting_Click);
            this.cbxWireDetection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWireDetection.FormattingEnabled = true;
            this.cbxWireDetection.Location = new System.Drawing.Point(88, 43);
            this.cbxWireDetection.Name = "cbxWireDetection";
            this.cbxWireDetection.Size = new System.Drawing.Size(144, 20);
            this.cbxWireDetection.TabIndex = 10;
            this.cbxFilterRejection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterRejection.FormattingEnabled = true;
            this.cbxFilterRejection.Location = new System.Drawing.Point(88, 14);
            this.cbxFilterRejection.Name = "cbxFilterRejection";
            this.cbxFilterRejection.Size = new System.Drawing.Size(144, 20);
            this.cbxFilterRejection.TabIndex = 9;
            this.labWireDetection.AutoSize = true;
            this.labWireDetection.Location = new System.Drawing.Point(6, 46);
            this.labWireDetection.Name = "labWireDetection";
            this.labWireDetection.Size = new System.Drawing.Size(75, 12);
            this.labWireDetection.TabIndex = 0;
            this.labWireDetection.Text = "Wire Detection";
            this.labFilterRejection.AutoSize = true;
            this.labFilterRejection.Location = new System.Drawing.Point(6, 18);
            this.labFilterRejection.Name = "labFilterRejection";
            this.labFilterRejection.Size = new System.Drawing.Size(76, 12);
            this.labFilterRejection.TabIndex = 0;
            this.labFilterRejection.Text = "Filter Rejection";
            this.cbxDataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataFormat.FormattingEnabled = true;
            this.cbxDataFormat.Location = new System.Drawing.Point(88, 14);
            this.cbxDataFormat.Name = "cbxDataFormat";
            this.cbxDataFormat.Size = new System.Drawing.Size(144, 20);
            this.cbxDataFormat.TabIndex = 8;
            this.cbxDataFormat.Visible = false;
            this.labDataFormat.AutoSize = true;
            this.labDataFormat.Location = new System.Drawing.Point(6, 17);
            this.labDataFormat.Name = "labDataFormat";
            this.labDataFormat.Size = new System.Drawing.Size(62, 12);
            this.labDataFormat.TabIndex = 0;
            this.labDataFormat.Text = "Data Format";
            this.labDataFormat.Visible = false;
            this.gbxCJCOffset.Controls.Add(this.label2);
            this.gbxCJCOffset.Controls.Add(this.txtCJCTemp);
            this.gbxCJCOffset.Controls.Add(this.labCJCTemp);
            this.gbxCJCOffset.Controls.Add(this.labCJCOffset);
            this.gbxCJCOffset.Controls.Add(this.btnSetCJCOffset);
            this.gbxCJCOffset.Controls.Add(this.labelDegreeC);
            this.gbxCJCOffset.Controls.Add(this.numCJCOffset);
            this.gbxCJCOffset.Controls.Add(this.chbxCJCOffsetEnable);
            this.gbxCJCOffset.Location = new System.Drawing.Point(0, 207);
            this.gbxCJCOffset.Name = "gbxCJCOffset";
            this.gbxCJCOffset.Size = new System.Drawing.Size(300, 75);
            this.gbxCJCOffset.TabIndex = 1;
            this.gbxCJCOffset.TabStop = false;
            this.gbxCJCOffset.Text = "CJC";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "'C";
            this.txtCJCTemp.Enabled = false;
            this.txtCJCTemp.Location = new System.Drawing.Point(100, 16);
            this.txtCJCTemp.Name = "txtCJCTemp";
            this.txtCJCTemp.Size = new System.Drawing.Size(76, 22);
            this.txtCJCTemp.TabIndex = 17;
            this.labCJCTemp.AutoSize = true;
            this.labCJCTemp.Location = new System.Drawing.Point(6, 21);
            this.labCJCTemp.Name = "labCJCTemp";
            this.labCJCTemp.Size = new System.Drawing.Size(87, 12);
            this.labCJCTemp.TabIndex = 16;
            this.labCJCTemp.Text = "CJC Temperature";
            this.labCJCOffset.AutoSize = true;
            this.labCJCOffset.Location = new System.Drawing.Point(99, 48);
            this.labCJCOffset.Name = "labCJCOffset";
            this.labCJCOffset.Size = new System.Drawing.Size(33, 12);
            this.labCJCOffset.TabIndex = 15;
            this.labCJCOffset.Text = "Offset";
            this.btnSetCJCOffset.Location = new System.Drawing.Point(242, 42);
            this.btnSetCJCOffset.Name = "btnSetCJCOffset";
            this.btnSetCJCOffset.Size = new System.Drawing.Size(55, 23);
            this.btnSetCJCOffset.TabIndex = 14;
            this.btnSetCJCOffset.Text = "Set";
            this.btnSetCJCOffset.UseVisualStyleBackColor = true;
            this.btnSetCJCOffset.Click += new System.EventHandler(this.btnSetCJCOffset_Click);
            this.labelDegreeC.AutoSize = true;
            this.labelDegreeC.Location = new System.Drawing.Point(211, 49);
            this.labelDegreeC.Name = "labelDegreeC";
            this.labelDegreeC.Size = new System.Drawing.Size(15, 12);
            this.labelDegreeC.TabIndex = 2;
            this.labelDegreeC.Text = "'C";
            this.numCJCOffset.DecimalPlaces = 2;
            this.numCJCOffset.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numCJCOffset.Location = new System.Drawing.Point(138, 44);
            this.numCJCOffset.Maximum = new decimal(new int[] { 4095, 0, 0, 131072 });
            this.numCJCOffset.Minimum = new decimal(new int[] { 4096, 0, 0, -2147352576 });
            this.numCJCOffset.Name = "numCJCOffset";
            this.numCJCOffset.Size = new System.Drawing.Size(67, 22);
            this.numCJCOffset.TabIndex = 13;
            this.chbxCJCOffsetEnable.AutoSize = true;
            this.chbxCJCOffsetEnable.Location = new System.Drawing.Point(8, 47);
            this.chbxCJCOffsetEnable.Name = "chbxCJCOffsetEnable";
            this.chbxCJCOffsetEnable.Size = new System.Drawing.Size(56, 16);
            this.chbxCJCOffsetEnable.TabIndex = 12;
            this.chbxCJCOffsetEnable.Text = "Enable";
            this.chbxCJCOffsetEnable.UseVisualStyleBackColor = true;
            this.gbxSelCh.Controls.Add(this.lbCh);
            this.gbxSelCh.Controls.Add(this.chbxSetAll);
            this.gbxSelCh.Controls.Add(this.label1);
            this.gbxSelCh.Controls.Add(this.labChCJCEnable);
            this.gbxSelCh.Controls.Add(this.numChCJCOffset);
            this.gbxSelCh.Controls.Add(this.labChEnable);
            this.gbxSelCh.Controls.Add(this.btnChDisable);
            this.gbxSelCh.Controls.Add(this.btnChEnable);
            this.gbxSelCh.Controls.Add(this.btnSetChCJCOffset);
            this.gbxSelCh.Controls.Add(this.btnSetType);
            this.gbxSelCh.Controls.Add(this.cbxTypeCode);
            this.gbxSelCh.Controls.Add(this.labType);
            this.gbxSelCh.Location = new System.Drawing.Point(0, 3);
            this.gbxSelCh.Name = "gbxSelCh";
            this.gbxSelCh.Size = new System.Drawing.Size(300, 123);
            this.gbxSelCh.TabIndex = 0;
            this.gbxSelCh.TabStop = false;
            this.gbxSelCh.Text = GBXChString;
            this.lbCh.AutoSize = true;
            this.lbCh.Location = new System.Drawing.Point(131, 18);
            this.lbCh.Name = "lbCh";
            this.lbCh.Size = new System.Drawing.Size(29, 12);
            this.lbCh.TabIndex = 8;
            this.lbCh.Text = "Type";
            this.chbxSetAll.AutoSize = true;
            this.chbxSetAll.Location = new System.Drawing.Point(8, 19);
            this.chbxSetAll.Name = "chbxSetAll";
            this.chbxSetAll.Size = new System.Drawing.Size(55, 16);
            this.chbxSetAll.TabIndex = 1;
            this.chbxSetAll.Text = "Set All";
            this.chbxSetAll.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "'C";
            this.labChCJCEnable.AutoSize = true;
            this.labChCJCEnable.Location = new System.Drawing.Point(6, 98);
            this.labChCJCEnable.Name = "labChCJCEnable";
            this.labChCJCEnable.Size = new System.Drawing.Size(56, 12);
            this.labChCJCEnable.TabIndex = 5;
            this.labChCJCEnable.Text = "CJC Offset";
            this.numChCJCOffset.DecimalPlaces = 2;
            this.numChCJCOffset.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numChCJCOffset.Location = new System.Drawing.Point(88, 93);
            this.numChCJCOffset.Maximum = new decimal(new int[] { 4095, 0, 0, 131072 });
            this.numChCJCOffset.Minimum = new decimal(new int[] { 4096, 0, 0, -2147352576 });
            this.numChCJCOffset.Name = "numChCJCOffset";
            this.numChCJCOffset.Size = new System.Drawing.Size(99, 22);
            this.numChCJCOffset.TabIndex = 6;
            this.labChEnable.AutoSize = true;
            this.labChEnable.Location = new System.Drawing.Point(6, 67);
            this.labChEnable.Name = "labChEnable";
            this.labChEnable.Size = new System.Drawing.Size(79, 12);
            this.labChEnable.TabIndex = 5;
            this.labChEnable.Text = "Channel Enable";
            this.btnChDisable.Location = new System.Drawing.Point(148, 62);
            this.btnChDisable.Name = "btnChDisable";
            this.btnChDisable.Size = new System.Drawing.Size(55, 23);
            this.btnChDisable.TabIndex = 5;
            this.btnChDisable.Text = "Disable";
            this.btnChDisable.UseVisualStyleBackColor = true;
            this.btnChDisable.Click += new System.EventHandler(this.btnChDisable_Click);
            this.btnChEnable.Location = new System.Drawing.Point(87, 62);
            this.btnChEnable.Name = "btnChEnable";
            this.btnChEnable.Size = new System.Drawing.Size(55, 23);
            this.btnChEnable.TabIndex = 4;
            this.btnChEnable.Text = "Enable";
            this.btnChEnable.UseVisualStyleBackColor = true;
            this.btnChEnable.Click += new System.EventHandler(this.btnChEnable_Click);
            this.btnSetChCJCOffset.Location = new System.Drawing.Point(242, 92);
            this.btnSetChCJCOffset.Name = "btnSetChCJCOffset";
            this.btnSetChCJCOffset.Size = new System.Drawing.Size(55, 23);
            this.btnSetChCJCOffset.TabIndex = 7;
            this.btnSetChCJCOffset.Text = "Set";
            this.btnSetChCJCOffset.UseVisualStyleBackColor = true;
            this.btnSetChCJCOffset.Click += new System.EventHandler(this.btnSetChCJCOffset_Click);
            this.btnSetType.Location = new System.Drawing.Point(242, 36);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(55, 23);
            this.btnSetType.TabIndex = 3;
            this.btnSetType.Text = "Set";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            this.cbxTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeCode.FormattingEnabled = true;
            this.cbxTypeCode.Location = new System.Drawing.Point(88, 38);
            this.cbxTypeCode.Name = "cbxTypeCode";
            this.cbxTypeCode.Size = new System.Drawing.Size(144, 20);
            this.cbxTypeCode.TabIndex = 2;
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(7, 46);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(29, 12);
            this.labType.TabIndex = 0;
            this.labType.Text = "Type";
            this.gbxSampleSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gbxSampleSetting.Controls.Add(this.btnSetSamplerate);
            this.gbxSampleSetting.Controls.Add(this.cbxSampleRate);
            this.gbxSampleSetting.Controls.Add(this.label4);
            this.gbxSampleSetting.Controls.Add(this.comboBox3);
            this.gbxSampleSetting.Controls.Add(this.label5);
            this.gbxSampleSetting.Location = new System.Drawing.Point(0, 339);
            this.gbxSampleSetting.Name = "gbxSampleSetting";
            this.gbxSampleSetting.Size = new System.Drawing.Size(300, 59);
            this.gbxSampleSetting.TabIndex = 2;
            this.gbxSampleSetting.TabStop = false;
            this.gbxSampleSetting.Text = "Sample Rate Setting";
            this.btnSetSamplerate.Location = new System.Drawing.Point(242, 13);
            this.btnSetSamplerate.Name = "btnSetSamplerate";
            this.btnSetSamplerate.Size = new System.Drawing.Size(55, 23);
            this.btnSetSamplerate.TabIndex = 11;
            this.btnSetSamplerate.Text = "Set";
            this.btnSetSamplerate.UseVisualStyleBackColor = true;
            this.btnSetSamplerate.Click += new System.EventHandler(this.btnSetSamplerate_Click);
            this.cbxSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSampleRate.FormattingEnabled = true;
            this.cbxSampleRate.Items.AddRange(new object[] { "10Hz", "200Hz" });
            this.cbxSampleRate.Location = new System.Drawing.Point(88, 14);
            this.cbxSampleRate.Name = "cbxSampleRate";
            this.cbxSampleRate.Size = new System.Drawing.Size(144, 20);
            this.cbxSampleRate.TabIndex = 9;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sample Rate";
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(88, 14);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(144, 20);
            this.comboBox3.TabIndex = 8;
            this.comboBox3.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Data Format";
            this.label5.Visible = false;
            this.gbxHiAlarmSetting.Controls.Add(this.chbxHiStatus);
            this.gbxHiAlarmSetting.Controls.Add(this.cbxHiAlarmMode);
            this.gbxHiAlarmSetting.Controls.Add(this.label7);
            this.gbxHiAlarmSetting.Controls.Add(this.lbHiUnit);
            this.gbxHiAlarmSetting.Controls.Add(this.txtHiAlarmLimit);
            this.gbxHiAlarmSetting.Controls.Add(this.label6);
            this.gbxHiAlarmSetting.Controls.Add(this.btnClearHiAlarm);
            this.gbxHiAlarmSetting.Controls.Add(this.chbxHiAlarmEnable);
            this.gbxHiAlarmSetting.Location = new System.Drawing.Point(0, 402);
            this.gbxHiAlarmSetting.Name = "gbxHiAlarmSetting";
            this.gbxHiAlarmSetting.Size = new System.Drawing.Size(300, 77);
            this.gbxHiAlarmSetting.TabIndex = 3;
            this.gbxHiAlarmSetting.TabStop = false;
            this.gbxHiAlarmSetting.Text = "High Alarm Settings";
            this.chbxHiStatus.AutoSize = true;
            this.chbxHiStatus.Location = new System.Drawing.Point(157, 50);
            this.chbxHiStatus.Name = "chbxHiStatus";
            this.chbxHiStatus.Size = new System.Drawing.Size(51, 16);
            this.chbxHiStatus.TabIndex = 21;
            this.chbxHiStatus.Text = "Status";
            this.chbxHiStatus.UseVisualStyleBackColor = true;
            this.cbxHiAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHiAlarmMode.FormattingEnabled = true;
            this.cbxHiAlarmMode.Items.AddRange(new object[] { "Momentary", "Latch" });
            this.cbxHiAlarmMode.Location = new System.Drawing.Point(203, 15);
            this.cbxHiAlarmMode.Name = "cbxHiAlarmMode";
            this.cbxHiAlarmMode.Size = new System.Drawing.Size(91, 20);
            this.cbxHiAlarmMode.TabIndex = 20;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(123, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "Alarm Mode";
            this.lbHiUnit.AutoSize = true;
            this.lbHiUnit.Location = new System.Drawing.Point(111, 53);
            this.lbHiUnit.Name = "lbHiUnit";
            this.lbHiUnit.Size = new System.Drawing.Size(13, 12);
            this.lbHiUnit.TabIndex = 18;
            this.lbHiUnit.Text = "V";
            this.txtHiAlarmLimit.Location = new System.Drawing.Point(39, 46);
            this.txtHiAlarmLimit.Name = "txtHiAlarmLimit";
            this.txtHiAlarmLimit.Size = new System.Drawing.Size(65, 22);
            this.txtHiAlarmLimit.TabIndex = 17;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "Limit";
            this.btnClearHiAlarm.Location = new System.Drawing.Point(213, 46);
            this.btnClearHiAlarm.Name = "btnClearHiAlarm";
            this.btnClearHiAlarm.Size = new System.Drawing.Size(81, 23);
            this.btnClearHiAlarm.TabIndex = 14;
            this.btnClearHiAlarm.Text = "Clear Latch";
            this.btnClearHiAlarm.UseVisualStyleBackColor = true;
            this.btnClearHiAlarm.Click += new System.EventHandler(this.btnClearHiAlarm_Click);
            this.chbxHiAlarmEnable.AutoSize = true;
            this.chbxHiAlarmEnable.Location = new System.Drawing.Point(6, 21);
            this.chbxHiAlarmEnable.Name = "chbxHiAlarmEnable";
            this.chbxHiAlarmEnable.Size = new System.Drawing.Size(59, 16);
            this.chbxHiAlarmEnable.TabIndex = 12;
            this.chbxHiAlarmEnable.Text = " Enable";
            this.chbxHiAlarmEnable.UseVisualStyleBackColor = true;
            this.gbxLoAlarmSetting.Controls.Add(this.chbxLoStatus);
            this.gbxLoAlarmSetting.Controls.Add(this.cbxLoAlarmMode);
            this.gbxLoAlarmSetting.Controls.Add(this.label3);
            this.gbxLoAlarmSetting.Controls.Add(this.lbLoUnit);
            this.gbxLoAlarmSetting.Controls.Add(this.txtLoAlarmLimit);
            this.gbxLoAlarmSetting.Controls.Add(this.label9);
            this.gbxLoAlarmSetting.Controls.Add(this.btnClearLoAlarm);
            this.gbxLoAlarmSetting.Controls.Add(this.chbxLoAlarmEnable);
            this.gbxLoAlarmSetting.Location = new System.Drawing.Point(-1, 485);
            this.gbxLoAlarmSetting.Name = "gbxLoAlarmSetting";
            this.gbxLoAlarmSetting.Size = new System.Drawing.Size(300, 77);
            this.gbxLoAlarmSetting.TabIndex = 4;
            this.gbxLoAlarmSetting.TabStop = false;
            this.gbxLoAlarmSetting.Text = "Low Alarm Settings";
            this.chbxLoStatus.AutoSize = true;
            this.chbxLoStatus.Location = new System.Drawing.Point(158, 50);
            this.chbxLoStatus.Name = "chbxLoStatus";
            this.chbxLoStatus.Size = new System.Drawing.Size(51, 16);
            this.chbxLoStatus.TabIndex = 22;
            this.chbxLoStatus.Text = "Status";
            this.chbxLoStatus.UseVisualStyleBackColor = true;
            this.cbxLoAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoAlarmMode.FormattingEnabled = true;
            this.cbxLoAlarmMode.Items.AddRange(new object[] { "Momentary", "Latch" });
            this.cbxLoAlarmMode.Location = new System.Drawing.Point(180, 15);
            this.cbxLoAlarmMode.Name = "cbxLoAlarmMode";
            this.cbxLoAlarmMode.Size = new System.Drawing.Size(102, 20);
            this.cbxLoAlarmMode.TabIndex = 20;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(112, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "Alarm Mode";
            this.lbLoUnit.AutoSize = true;
            this.lbLoUnit.Location = new System.Drawing.Point(112, 52);
            this.lbLoUnit.Name = "lbLoUnit";
            this.lbLoUnit.Size = new System.Drawing.Size(13, 12);
            this.lbLoUnit.TabIndex = 18;
            this.lbLoUnit.Text = "V";
            this.txtLoAlarmLimit.Location = new System.Drawing.Point(41, 46);
            this.txtLoAlarmLimit.Name = "txtLoAlarmLimit";
            this.txtLoAlarmLimit.Size = new System.Drawing.Size(65, 22);
            this.txtLoAlarmLimit.TabIndex = 17;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "Limit";
            this.btnClearLoAlarm.Location = new System.Drawing.Point(213, 46);
            this.btnClearLoAlarm.Name = "btnClearLoAlarm";
            this.btnClearLoAlarm.Size = new System.Drawing.Size(81, 23);
            this.btnClearLoAlarm.TabIndex = 14;
            this.btnClearLoAlarm.Text = "Clear Latch";
            this.btnClearLoAlarm.UseVisualStyleBackColor = true;
            this.btnClearLoAlarm.Click += new System.EventHandler(this.btnClearLoAlarm_Click);
            this.chbxLoAlarmEnable.AutoSize = true;
            this.chbxLoAlarmEnable.Location = new System.Drawing.Point(6, 21);
            this.chbxLoAlarmEnable.Name = "chbxLoAlarmEnable";
            this.chbxLoAlarmEnable.Size = new System.Drawing.Size(56, 16);
            this.chbxLoAlarmEnable.TabIndex = 12;
            this.chbxLoAlarmEnable.Text = "Enable";
            this.chbxLoAlarmEnable.UseVisualStyleBackColor = true;
            this.btnSetAITypeAlarm.Location = new System.Drawing.Point(184, 3);
            this.btnSetAITypeAlarm.Name = "btnSetAITypeAlarm";
            this.btnSetAITypeAlarm.Size = new System.Drawing.Size(95, 23);
            this.btnSetAITypeAlarm.TabIndex = 5;
            this.btnSetAITypeAlarm.Text = "Set";
            this.btnSetAITypeAlarm.UseVisualStyleBackColor = true;
            this.btnSetAITypeAlarm.Visible = false;
            this.btnSetAITypeAlarm.Click += new System.EventHandler(this.btnSetAITypeAlarm_Click);
            this.pnlSetXBAI.Controls.Add(this.btnSetAITypeAlarm);
            this.pnlSetXBAI.Location = new System.Drawing.Point(-1, 570);
            this.pnlSetXBAI.Name = "pnlSetXBAI";
            this.pnlSetXBAI.Size = new System.Drawing.Size(298, 30);
            this.pnlSetXBAI.TabIndex = 6;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlSetXBAI);
            base.Controls.Add(this.gbxLoAlarmSetting);
            base.Controls.Add(this.gbxHiAlarmSetting);
            base.Controls.Add(this.gbxSampleSetting);
            base.Controls.Add(this.gbxCJCOffset);
            base.Controls.Add(this.gbxCalibration);
            base.Controls.Add(this.gbxSelCh);
            base.Controls.Add(this.gbxDeviceSetting);
            base.Name = "AISettingControl";
            base.Size = new System.Drawing.Size(313, 623);
            base.Load += new System.EventHandler(this.AISettingControl_Load);
            this.gbxCalibration.ResumeLayout(false);
            this.gbxDeviceSetting.ResumeLayout(false);
            this.gbxDeviceSetting.PerformLayout();
            this.gbxCJCOffset.ResumeLayout(false);
            this.gbxCJCOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCJCOffset)).EndInit();
            this.gbxSelCh.ResumeLayout(false);
            this.gbxSelCh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChCJCOffset)).EndInit();
            this.gbxSampleSetting.ResumeLayout(false);
            this.gbxSampleSetting.PerformLayout();
            this.gbxHiAlarmSetting.ResumeLayout(false);
            this.gbxHiAlarmSetting.PerformLayout();
            this.gbxLoAlarmSetting.ResumeLayout(false);
            this.gbxLoAlarmSetting.PerformLayout();
            this.pnlSetXBAI.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
