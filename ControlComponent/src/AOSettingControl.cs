/*
 * A Windows Forms control for editing the settings of one analog output channel: its type code,
 * enable state, power-on value, safety value and slew rate. The host pushes the device's current
 * values in through the Refresh methods, and the type list through SetTypeComboBox. Each Set
 * button raises an event that carries the "Set All" checkbox state and the chosen values, and
 * subscribers do the actual write. The channel number given to the constructor decides some
 * behaviour: channel 2 gets an extra slew rate entry, live enable/disable buttons and a power-on
 * mode choice, and other channels lock those. SetTypeComboBox must run before the type Set button
 * or RefreshType is used, since both read the code array it fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlComponent
{
    public class AOSettingControl : System.Windows.Forms.UserControl
    {
        #region Eventdefs
        public delegate void EventHandler_SetTypeCodeClick(Boolean bSetAll, byte byTypeCode);
        public event EventHandler_SetTypeCodeClick SetTypeCodeClick;

        public delegate void EventHandler_ChannelEnableSetting(Boolean i_bEnable, Boolean i_bSetAll);
        public event EventHandler_ChannelEnableSetting SetChannelEnable;

        public delegate void EventHandler_SetPwrOnClick(Boolean i_bSetAll, byte byPwrOnEnable, float fPwrOnVal);
        public event EventHandler_SetPwrOnClick SetPwrOnClick;

        public delegate void EventHandler_SetSafetyClick(Boolean i_bSetAll, byte bySafety, float fSafetyVal);
        public event EventHandler_SetSafetyClick SetSafetyClick;

        public delegate void EventHandler_SetSlewRateClick(Boolean i_bSetAll, byte bySlewRate);
        public event EventHandler_SetSlewRateClick SetSlewRateClick;
        #endregion

        /// <summary>
        /// Base title of the channel group box; RefreshChSelectString appends the selected channel
        /// list to it.
        /// </summary>
        private const String GBXChString = "Selected Channel";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor; several methods take a separate branch when it equals 2.
        /// </summary>
        private byte m_byAOChannel;
        /// <summary>
        /// Parallel to the items of cbxTypeCode, so combo index i maps to code i. It stays null
        /// until SetTypeComboBox is called.
        /// </summary>
        private byte[] m_bySupportTypeCode;

        public AOSettingControl(byte i_byAOChannel)
        {
            InitializeComponent();
            m_byAOChannel = i_byAOChannel;
            // Only channel 2 gets this sixteenth slew entry, so slew index 15 exists only there.
            // On other channels, RefreshSlewRate(15) would throw ArgumentOutOfRangeException from
            // SelectedIndex.
            if (m_byAOChannel == 2)
                cbxSlewRate.Items.Add("0F:1024V/s,2048mA/s");
        }

        /// <summary>
        /// szType and byCode must line up by index. The codes are copied, so later changes to the
        /// caller's array do not affect the mapping.
        /// </summary>
        public void SetTypeComboBox(string[] szType, byte[] byCode)
        {
            SetComboBox(cbxTypeCode, szType);
            m_bySupportTypeCode = new byte[byCode.Length];
            Array.Copy(byCode, m_bySupportTypeCode, byCode.Length);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold off redrawing while the list refills. Selecting item 0
        /// keeps SelectedIndex from being -1 whenever the list is not empty.
        /// </summary>
        private void SetComboBox(ComboBox cbxToSet, String[] szItem)
        {
            cbxToSet.BeginUpdate();
            cbxToSet.Items.Clear();
            for (int i = 0; i < szItem.Length; i++)
                cbxToSet.Items.Add(szItem[i]);
            if (cbxToSet.Items.Count > 0)
                cbxToSet.SelectedIndex = 0;
            cbxToSet.EndUpdate();
        }

        private void btnSetType_Click(object sender, EventArgs e)
        {
            if (SetTypeCodeClick != null)
                SetTypeCodeClick(chbxSetAll.Checked, m_bySupportTypeCode[cbxTypeCode.SelectedIndex]);
        }


        /// <summary>
        /// BinarySearch needs m_bySupportTypeCode sorted ascending. For example, with codes {0x07,
        /// 0x08, 0x0D}, code 0x08 returns 1 and selects the second item. A code not in the list
        /// returns a negative value and leaves the selection as it was.
        /// </summary>
        public void RefreshType(byte byTypeCode)
        {
            int iSearchIndex = Array.BinarySearch(m_bySupportTypeCode, byTypeCode);
            if (iSearchIndex >= 0)
                cbxTypeCode.SelectedIndex = iSearchIndex;
        }
        /// <summary>
        /// On channel 2, only the button that would change the state is active: bEnable true greys
        /// out Enable and leaves Disable clickable. Other channels lock both buttons.
        /// </summary>
        public void RefreshChEnable(Boolean bEnable)
        {
            if (m_byAOChannel == 2)
            {
                btnChEnable.Enabled = !bEnable;
                btnChDisable.Enabled = bEnable;
            }
            else
            {
                btnChEnable.Enabled = false;
                btnChDisable.Enabled = false;
            }
        }
        /// <summary>
        /// Index 0 is "Disable" and 1 is "Enable". Other channels only disable the combo, so
        /// btnPowOnSet_Click sends mode 0 for them.
        /// </summary>
        public void RefreshPowerOnMode(byte byPwrOnMode)
        {
            if (m_byAOChannel == 2)
            {
                cbxPwrOnMode.SelectedIndex = byPwrOnMode;
            }
            else
            {
                cbxPwrOnMode.Enabled = false;
            }
        }
        /// <summary>
        /// The "0.000" format gives three decimals, so 2.5 shows as "2.500" with the current
        /// culture's decimal separator.
        /// </summary>
        public void RefreshPowerOnValue(float fPwrOnVal)
        {
            txtPwrOnVal.Text = fPwrOnVal.ToString("0.000");
        }
        /// <summary>
        /// Setting the index fires cbxSafetyMode_SelectedIndexChanged, which enables the value box
        /// when the mode is 1.
        /// </summary>
        public void RefreshSafetyMode(byte bySafetyMode)
        {
            cbxSafetyMode.SelectedIndex = bySafetyMode;
        }
        public void RefreshSafetyValue(float fSafetyVal)
        {
            txtSafetyVal.Text = fSafetyVal.ToString("0.000");
        }
        /// <summary>
        /// The index equals the hex code in the item's prefix, so 0x0A selects "0A:32V/s,64mA/s".
        /// </summary>
        public void RefreshSlewRate(byte bySlewRate)
        {
            cbxSlewRate.SelectedIndex = bySlewRate;
        }
        public void RefreshChSelectString(int[] i_iSelCh)
        {
            string szSelChannel = " (";
            for (int i = 0; i < i_iSelCh.Length; i++)
                szSelChannel += i_iSelCh[i].ToString() + ", ";
            // Removes the trailing ", " left after the last item, so (1, 3) gives " (1, 3)". With
            // an empty array there is nothing to remove, and the title ends in " ()".
            if (i_iSelCh.Length > 0)
                szSelChannel = szSelChannel.Substring(0, szSelChannel.Length - 2);
            szSelChannel += ")";
            gbxSelCh.Text = GBXChString + szSelChannel;
        }

        /// <summary>
        /// Unlike the other events, the enable flag comes first here and the Set All flag second.
        /// </summary>
        private void btnChEnable_Click(object sender, EventArgs e)
        {
            if (SetChannelEnable != null)
                SetChannelEnable(true, chbxSetAll.Checked);
        }

        private void btnChDisable_Click(object sender, EventArgs e)
        {
            if (SetChannelEnable != null)
                SetChannelEnable(false, chbxSetAll.Checked);
        }

        private void btnPowOnSet_Click(object sender, EventArgs e)
        {
            // The value is parsed with the current culture. Text it cannot read, such as an empty
            // box, sends nothing.
            float fPwrOnVal;
            if (SetPwrOnClick != null && float.TryParse(txtPwrOnVal.Text, out fPwrOnVal))
            { 
                // Only channel 2 sends the chosen power-on mode; every other channel sends mode 0
                // with the parsed value.
                if (m_byAOChannel == 2)
                {
                    SetPwrOnClick(chbxSetAll.Checked, Convert.ToByte(cbxPwrOnMode.SelectedIndex), fPwrOnVal);
                }
                else
                {
                    SetPwrOnClick(chbxSetAll.Checked, 0, fPwrOnVal);
                }
            }
        }

        private void btnSafetySet_Click(object sender, EventArgs e)
        {
            float fSafetyVal;
            // As with power-on, the value uses current-culture parsing, and text that cannot be
            // parsed raises no event.
            if (SetSafetyClick != null && float.TryParse(txtSafetyVal.Text, out fSafetyVal))
            {
                SetSafetyClick(chbxSetAll.Checked, Convert.ToByte(cbxSafetyMode.SelectedIndex), fSafetyVal);
            }
        }

        private void btnSlewRateSet_Click(object sender, EventArgs e)
        {
            if (SetSlewRateClick != null)
            {
                // The slew rate index is sent as the code itself, matching the hex prefix of each
                // item.
                SetSlewRateClick(chbxSetAll.Checked, Convert.ToByte(cbxSlewRate.SelectedIndex));
            }
        }



        /// <summary>
        /// The value box is editable only for "Enable" (index 1). Setting the index from
        /// RefreshPowerOnMode fires this handler as well.
        /// </summary>
        private void cbxPwrOnMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxPwrOnMode.SelectedIndex == 1)
                txtPwrOnVal.Enabled = true;
            else
                txtPwrOnVal.Enabled = false;
        }

        private void cbxSafetyMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxSafetyMode.SelectedIndex == 0)
                txtSafetyVal.Enabled = false;
            else
                txtSafetyVal.Enabled = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-owned items and is disposed only on an explicit Dispose,
            // not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxSelCh = new System.Windows.Forms.GroupBox();
            this.chbxSetAll = new System.Windows.Forms.CheckBox();
            this.labChEnable = new System.Windows.Forms.Label();
            this.btnChDisable = new System.Windows.Forms.Button();
            this.btnChEnable = new System.Windows.Forms.Button();
            this.btnSetType = new System.Windows.Forms.Button();
            this.cbxTypeCode = new System.Windows.Forms.ComboBox();
            this.labType = new System.Windows.Forms.Label();
            this.gbPwrOn = new System.Windows.Forms.GroupBox();
            this.btnPowOnSet = new System.Windows.Forms.Button();
            this.txtPwrOnVal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxPwrOnMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbSafety = new System.Windows.Forms.GroupBox();
            this.btnSafetySet = new System.Windows.Forms.Button();
            this.txtSafetyVal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxSafetyMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbSlewRate = new System.Windows.Forms.GroupBox();
            this.btnSlewRateSet = new System.Windows.Forms.Button();
            this.cbxSlewRate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbxSelCh.SuspendLayout();
            this.gbPwrOn.SuspendLayout();
            this.gbSafety.SuspendLayout();
            this.gbSlewRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSelCh
            // 
            this.gbxSelCh.Controls.Add(this.chbxSetAll);
            this.gbxSelCh.Controls.Add(this.labChEnable);
            this.gbxSelCh.Controls.Add(this.btnChDisable);
            this.gbxSelCh.Controls.Add(this.btnChEnable);
            this.gbxSelCh.Controls.Add(this.btnSetType);
            this.gbxSelCh.Controls.Add(this.cbxTypeCode);
            this.gbxSelCh.Controls.Add(this.labType);
            this.gbxSelCh.Location = new System.Drawing.Point(2, 3);
            this.gbxSelCh.Name = "gbxSelCh";
            this.gbxSelCh.Size = new System.Drawing.Size(295, 95);
            this.gbxSelCh.TabIndex = 1;
            this.gbxSelCh.TabStop = false;
            this.gbxSelCh.Text = GBXChString;
            // 
            // chbxSetAll
            // 
            this.chbxSetAll.AutoSize = true;
            this.chbxSetAll.Location = new System.Drawing.Point(8, 19);
            this.chbxSetAll.Name = "chbxSetAll";
            this.chbxSetAll.Size = new System.Drawing.Size(55, 16);
            this.chbxSetAll.TabIndex = 1;
            this.chbxSetAll.Text = "Set All";
            this.chbxSetAll.UseVisualStyleBackColor = true;
            // 
            // labChEnable
            // 
            this.labChEnable.AutoSize = true;
            this.labChEnable.Location = new System.Drawing.Point(6, 67);
            this.labChEnable.Name = "labChEnable";
            this.labChEnable.Size = new System.Drawing.Size(79, 12);
            this.labChEnable.TabIndex = 5;
            this.labChEnable.Text = "Channel Enable";
            // 
            // btnChDisable
            // 
            this.btnChDisable.Location = new System.Drawing.Point(146, 62);
            this.btnChDisable.Name = "btnChDisable";
            this.btnChDisable.Size = new System.Drawing.Size(55, 23);
            this.btnChDisable.TabIndex = 5;
            this.btnChDisable.Text = "Disable";
            this.btnChDisable.UseVisualStyleBackColor = true;
            this.btnChDisable.Click += new System.EventHandler(this.btnChDisable_Click);
            // 
            // btnChEnable
            // 
            this.btnChEnable.Location = new System.Drawing.Point(85, 62);
            this.btnChEnable.Name = "btnChEnable";
            this.btnChEnable.Size = new System.Drawing.Size(55, 23);
            this.btnChEnable.TabIndex = 4;
            this.btnChEnable.Text = "Enable";
            this.btnChEnable.UseVisualStyleBackColor = true;
            this.btnChEnable.Click += new System.EventHandler(this.btnChEnable_Click);
            // 
            // btnSetType
            // 
            this.btnSetType.Location = new System.Drawing.Point(238, 36);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(55, 23);
            this.btnSetType.TabIndex = 3;
            this.btnSetType.Text = "Set";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // cbxTypeCode
            // 
            this.cbxTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeCode.FormattingEnabled = true;
            this.cbxTypeCode.Location = new System.Drawing.Point(86, 38);
            this.cbxTypeCode.Name = "cbxTypeCode";
            this.cbxTypeCode.Size = new System.Drawing.Size(144, 20);
            this.cbxTypeCode.TabIndex = 2;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Location = new System.Drawing.Point(6, 41);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(29, 12);
            this.labType.TabIndex = 0;
            this.labType.Text = "Type";
            // 
            // gbPwrOn
            // 
            this.gbPwrOn.Controls.Add(this.btnPowOnSet);
            this.gbPwrOn.Controls.Add(this.txtPwrOnVal);
            this.gbPwrOn.Controls.Add(this.label3);
            this.gbPwrOn.Controls.Add(this.cbxPwrOnMode);
            this.gbPwrOn.Controls.Add(this.label1);
            this.gbPwrOn.Location = new System.Drawing.Point(2, 103);
            this.gbPwrOn.Margin = new System.Windows.Forms.Padding(2);
            this.gbPwrOn.Name = "gbPwrOn";
            this.gbPwrOn.Padding = new System.Windows.Forms.Padding(2);
            this.gbPwrOn.Size = new System.Drawing.Size(295, 45);
            this.gbPwrOn.TabIndex = 2;
            this.gbPwrOn.TabStop = false;
            this.gbPwrOn.Text = "Power On ";
            // 
            // btnPowOnSet
            // 
            this.btnPowOnSet.Location = new System.Drawing.Point(236, 14);
            this.btnPowOnSet.Name = "btnPowOnSet";
            this.btnPowOnSet.Size = new System.Drawing.Size(55, 23);
            this.btnPowOnSet.TabIndex = 6;
            this.btnPowOnSet.Text = "Set";
            this.btnPowOnSet.UseVisualStyleBackColor = true;
            this.btnPowOnSet.Click += new System.EventHandler(this.btnPowOnSet_Click);
            // 
            // txtPwrOnVal
            // 
            this.txtPwrOnVal.Location = new System.Drawing.Point(176, 15);
            this.txtPwrOnVal.Margin = new System.Windows.Forms.Padding(2);
            this.txtPwrOnVal.Name = "txtPwrOnVal";
            this.txtPwrOnVal.Size = new System.Drawing.Size(53, 22);
            this.txtPwrOnVal.TabIndex = 3;
            this.txtPwrOnVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(133, 19);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Value : ";
            // 
            // cbxPwrOnMode
            // 
            this.cbxPwrOnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPwrOnMode.FormattingEnabled = true;
            this.cbxPwrOnMode.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbxPwrOnMode.Location = new System.Drawing.Point(54, 15);
            this.cbxPwrOnMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbxPwrOnMode.Name = "cbxPwrOnMode";
            this.cbxPwrOnMode.Size = new System.Drawing.Size(63, 20);
            this.cbxPwrOnMode.TabIndex = 1;
            this.cbxPwrOnMode.SelectedIndexChanged += new System.EventHandler(this.cbxPwrOnMode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mode : ";
            // 
            // gbSafety
            // 
            this.gbSafety.Controls.Add(this.btnSafetySet);
            this.gbSafety.Controls.Add(this.txtSafetyVal);
            this.gbSafety.Controls.Add(this.label4);
            this.gbSafety.Controls.Add(this.cbxSafetyMode);
            this.gbSafety.Controls.Add(this.label2);
            this.gbSafety.Location = new System.Drawing.Point(2, 152);
            this.gbSafety.Margin = new System.Windows.Forms.Padding(2);
            this.gbSafety.Name = "gbSafety";
            this.gbSafety.Padding = new System.Windows.Forms.Padding(2);
            this.gbSafety.Size = new System.Drawing.Size(295, 45);
            this.gbSafety.TabIndex = 3;
            this.gbSafety.TabStop = false;
            this.gbSafety.Text = "Safety";
            // 
            // btnSafetySet
            // 
            this.btnSafetySet.Location = new System.Drawing.Point(237, 14);
            this.btnSafetySet.Name = "btnSafetySet";
            this.btnSafetySet.Size = new System.Drawing.Size(55, 23);
            this.btnSafetySet.TabIndex = 7;
            this.btnSafetySet.Text = "Set";
            this.btnSafetySet.UseVisualStyleBackColor = true;
            this.btnSafetySet.Click += new System.EventHandler(this.btnSafetySet_Click);
            // 
            // txtSafetyVal
            // 
            this.txtSafetyVal.Location = new System.Drawing.Point(176, 15);
            this.txtSafetyVal.Margin = new System.Windows.Forms.Padding(2);
            this.txtSafetyVal.Name = "txtSafetyVal";
            this.txtSafetyVal.Size = new System.Drawing.Size(53, 22);
            this.txtSafetyVal.TabIndex = 4;
            this.txtSafetyVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(133, 19);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "Value : ";
            // 
            // cbxSafetyMode
            // 
            this.cbxSafetyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSafetyMode.FormattingEnabled = true;
            this.cbxSafetyMode.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbxSafetyMode.Location = new System.Drawing.Point(56, 16);
            this.cbxSafetyMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSafetyMode.Name = "cbxSafetyMode";
            this.cbxSafetyMode.Size = new System.Drawing.Size(63, 20);
            this.cbxSafetyMode.TabIndex = 2;
            this.cbxSafetyMode.SelectedIndexChanged += new System.EventHandler(this.cbxSafetyMode_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mode : ";
            // 
            // gbSlewRate
            // 
            this.gbSlewRate.Controls.Add(this.btnSlewRateSet);
            this.gbSlewRate.Controls.Add(this.cbxSlewRate);
            this.gbSlewRate.Controls.Add(this.label6);
            this.gbSlewRate.Location = new System.Drawing.Point(2, 201);
            this.gbSlewRate.Margin = new System.Windows.Forms.Padding(2);
            this.gbSlewRate.Name = "gbSlewRate";
            this.gbSlewRate.Padding = new System.Windows.Forms.Padding(2);
            this.gbSlewRate.Size = new System.Drawing.Size(295, 66);
            this.gbSlewRate.TabIndex = 5;
            this.gbSlewRate.TabStop = false;
            this.gbSlewRate.Text = "Slew Rate";
            // 
            // btnSlewRateSet
            // 
            this.btnSlewRateSet.Location = new System.Drawing.Point(220, 38);
            this.btnSlewRateSet.Name = "btnSlewRateSet";
            this.btnSlewRateSet.Size = new System.Drawing.Size(55, 23);
            this.btnSlewRateSet.TabIndex = 8;
            this.btnSlewRateSet.Text = "Set";
            this.btnSlewRateSet.UseVisualStyleBackColor = true;
            this.btnSlewRateSet.Click += new System.EventHandler(this.btnSlewRateSet_Click);
            // 
            // cbxSlewRate
            // 
            this.cbxSlewRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSlewRate.FormattingEnabled = true;
            this.cbxSlewRate.Items.AddRange(new object[] {
            "00:Immediate",
            "01:62.5mV/s,0.125mA/s",
            "02:0.125V/s,0.25mA/s",
            "03:0.25V/s,0.5mA/s",
            "04:0.5V/s,1.0mA/s",
            "05:1.0V/s,2.0mA/s",
            "06:2.0V/s,4.0mA/s",
            "07:4.0V/s,8.0mA/s",
            "08:8.0V/s,16mA/s",
            "09:16V/s,32mA/s",
            "0A:32V/s,64mA/s",
            "0B:64V/s,128mA/s",
            "0C:128V/s,256mA/s",
            "0D:256V/s,512mA/s",
            "0E:512V/s,1024mA/s"});
            this.cbxSlewRate.Location = new System.Drawing.Point(58, 14);
            this.cbxSlewRate.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSlewRate.Name = "cbxSlewRate";
            this.cbxSlewRate.Size = new System.Drawing.Size(217, 20);
            this.cbxSlewRate.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 17);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "Mode : ";
            // 
            // AOSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSlewRate);
            this.Controls.Add(this.gbSafety);
            this.Controls.Add(this.gbPwrOn);
            this.Controls.Add(this.gbxSelCh);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AOSettingControl";
            this.Size = new System.Drawing.Size(300, 410);
            this.gbxSelCh.ResumeLayout(false);
            this.gbxSelCh.PerformLayout();
            this.gbPwrOn.ResumeLayout(false);
            this.gbPwrOn.PerformLayout();
            this.gbSafety.ResumeLayout(false);
            this.gbSafety.PerformLayout();
            this.gbSlewRate.ResumeLayout(false);
            this.gbSlewRate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent, which the constructor calls before
        /// any other member touches them.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxSelCh;
        private System.Windows.Forms.CheckBox chbxSetAll;
        private System.Windows.Forms.Label labChEnable;
        private System.Windows.Forms.Button btnChDisable;
        private System.Windows.Forms.Button btnChEnable;
        private System.Windows.Forms.Button btnSetType;
        private System.Windows.Forms.ComboBox cbxTypeCode;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.GroupBox gbPwrOn;
        private System.Windows.Forms.ComboBox cbxPwrOnMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbSafety;
        private System.Windows.Forms.ComboBox cbxSafetyMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPwrOnVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSafetyVal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbSlewRate;
        private System.Windows.Forms.ComboBox cbxSlewRate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnPowOnSet;
        private System.Windows.Forms.Button btnSafetySet;
        private System.Windows.Forms.Button btnSlewRateSet;
    }


}
