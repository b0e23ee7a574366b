namespace ControlComponent
{
    partial class PISettingControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbxSelCh = new System.Windows.Forms.GroupBox();
            this.chbxSetAll = new System.Windows.Forms.CheckBox();
            this.btnClrCount = new System.Windows.Forms.Button();
            this.btnSetLPFSetting = new System.Windows.Forms.Button();
            this.btnSetChIsolatedFlag = new System.Windows.Forms.Button();
            this.btnSetTriMode = new System.Windows.Forms.Button();
            this.btnSetType = new System.Windows.Forms.Button();
            this.numLPWidth = new System.Windows.Forms.NumericUpDown();
            this.chbxLPFilter = new System.Windows.Forms.CheckBox();
            this.cbxChIsolated = new System.Windows.Forms.ComboBox();
            this.cbxTrigMode = new System.Windows.Forms.ComboBox();
            this.cbxTypeCode = new System.Windows.Forms.ComboBox();
            this.labuS = new System.Windows.Forms.Label();
            this.labFilterWidth = new System.Windows.Forms.Label();
            this.labChIsolatedFlag = new System.Windows.Forms.Label();
            this.labTrigMode = new System.Windows.Forms.Label();
            this.labClrChCount = new System.Windows.Forms.Label();
            this.labTypeCode = new System.Windows.Forms.Label();
            this.labClrChStatus = new System.Windows.Forms.Label();
            this.btnClrChStatus = new System.Windows.Forms.Button();
            this.gbxSelCh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLPWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxSelCh
            // 
            this.gbxSelCh.Controls.Add(this.chbxSetAll);
            this.gbxSelCh.Controls.Add(this.btnClrChStatus);
            this.gbxSelCh.Controls.Add(this.btnClrCount);
            this.gbxSelCh.Controls.Add(this.btnSetLPFSetting);
            this.gbxSelCh.Controls.Add(this.btnSetChIsolatedFlag);
            this.gbxSelCh.Controls.Add(this.btnSetTriMode);
            this.gbxSelCh.Controls.Add(this.btnSetType);
            this.gbxSelCh.Controls.Add(this.numLPWidth);
            this.gbxSelCh.Controls.Add(this.chbxLPFilter);
            this.gbxSelCh.Controls.Add(this.cbxChIsolated);
            this.gbxSelCh.Controls.Add(this.cbxTrigMode);
            this.gbxSelCh.Controls.Add(this.cbxTypeCode);
            this.gbxSelCh.Controls.Add(this.labuS);
            this.gbxSelCh.Controls.Add(this.labFilterWidth);
            this.gbxSelCh.Controls.Add(this.labChIsolatedFlag);
            this.gbxSelCh.Controls.Add(this.labClrChStatus);
            this.gbxSelCh.Controls.Add(this.labTrigMode);
            this.gbxSelCh.Controls.Add(this.labClrChCount);
            this.gbxSelCh.Controls.Add(this.labTypeCode);
            this.gbxSelCh.Location = new System.Drawing.Point(0, 0);
            this.gbxSelCh.Name = "gbxSelCh";
            this.gbxSelCh.Size = new System.Drawing.Size(300, 171);
            this.gbxSelCh.TabIndex = 0;
            this.gbxSelCh.TabStop = false;
            this.gbxSelCh.Text = GBXChString;
            // 
            // chbxSetAll
            // 
            this.chbxSetAll.AutoSize = true;
            this.chbxSetAll.Location = new System.Drawing.Point(6, 19);
            this.chbxSetAll.Name = "chbxSetAll";
            this.chbxSetAll.Size = new System.Drawing.Size(52, 16);
            this.chbxSetAll.TabIndex = 7;
            this.chbxSetAll.Text = "Set all";
            this.chbxSetAll.UseVisualStyleBackColor = true;
            // 
            // btnClrCount
            // 
            this.btnClrCount.Location = new System.Drawing.Point(69, 40);
            this.btnClrCount.Name = "btnClrCount";
            this.btnClrCount.Size = new System.Drawing.Size(54, 23);
            this.btnClrCount.TabIndex = 5;
            this.btnClrCount.Text = "Clear";
            this.btnClrCount.UseVisualStyleBackColor = true;
            this.btnClrCount.Click += new System.EventHandler(this.btnClrCount_Click);
            // 
            // btnSetLPFSetting
            // 
            this.btnSetLPFSetting.Location = new System.Drawing.Point(243, 140);
            this.btnSetLPFSetting.Name = "btnSetLPFSetting";
            this.btnSetLPFSetting.Size = new System.Drawing.Size(54, 23);
            this.btnSetLPFSetting.TabIndex = 6;
            this.btnSetLPFSetting.Text = "Set";
            this.btnSetLPFSetting.UseVisualStyleBackColor = true;
            this.btnSetLPFSetting.Click += new System.EventHandler(this.btnSetLPFSetting_Click);
            // 
            // btnSetChIsolatedFlag
            // 
            this.btnSetChIsolatedFlag.Location = new System.Drawing.Point(243, 90);
            this.btnSetChIsolatedFlag.Name = "btnSetChIsolatedFlag";
            this.btnSetChIsolatedFlag.Size = new System.Drawing.Size(54, 23);
            this.btnSetChIsolatedFlag.TabIndex = 6;
            this.btnSetChIsolatedFlag.Text = "Set";
            this.btnSetChIsolatedFlag.UseVisualStyleBackColor = true;
            this.btnSetChIsolatedFlag.Click += new System.EventHandler(this.btnSetChIsolatedFlag_Click);
            // 
            // btnSetTriMode
            // 
            this.btnSetTriMode.Location = new System.Drawing.Point(243, 115);
            this.btnSetTriMode.Name = "btnSetTriMode";
            this.btnSetTriMode.Size = new System.Drawing.Size(54, 23);
            this.btnSetTriMode.TabIndex = 6;
            this.btnSetTriMode.Text = "Set";
            this.btnSetTriMode.UseVisualStyleBackColor = true;
            this.btnSetTriMode.Click += new System.EventHandler(this.btnSetTriMode_Click);
            // 
            // btnSetType
            // 
            this.btnSetType.Location = new System.Drawing.Point(243, 65);
            this.btnSetType.Name = "btnSetType";
            this.btnSetType.Size = new System.Drawing.Size(54, 23);
            this.btnSetType.TabIndex = 6;
            this.btnSetType.Text = "Set";
            this.btnSetType.UseVisualStyleBackColor = true;
            this.btnSetType.Click += new System.EventHandler(this.btnSetType_Click);
            // 
            // numLPWidth
            // 
            this.numLPWidth.Enabled = false;
            this.numLPWidth.Location = new System.Drawing.Point(145, 142);
            this.numLPWidth.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numLPWidth.Name = "numLPWidth";
            this.numLPWidth.Size = new System.Drawing.Size(69, 22);
            this.numLPWidth.TabIndex = 4;
            // 
            // chbxLPFilter
            // 
            this.chbxLPFilter.AutoSize = true;
            this.chbxLPFilter.Location = new System.Drawing.Point(6, 146);
            this.chbxLPFilter.Name = "chbxLPFilter";
            this.chbxLPFilter.Size = new System.Drawing.Size(99, 16);
            this.chbxLPFilter.TabIndex = 3;
            this.chbxLPFilter.Text = "Enable LP Filter";
            this.chbxLPFilter.UseVisualStyleBackColor = true;
            this.chbxLPFilter.CheckedChanged += new System.EventHandler(this.chbxLPFilter_CheckedChanged);
            // 
            // cbxChIsolated
            // 
            this.cbxChIsolated.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChIsolated.FormattingEnabled = true;
            this.cbxChIsolated.Location = new System.Drawing.Point(69, 92);
            this.cbxChIsolated.Name = "cbxChIsolated";
            this.cbxChIsolated.Size = new System.Drawing.Size(168, 20);
            this.cbxChIsolated.TabIndex = 2;
            // 
            // cbxTrigMode
            // 
            this.cbxTrigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTrigMode.FormattingEnabled = true;
            this.cbxTrigMode.Location = new System.Drawing.Point(69, 117);
            this.cbxTrigMode.Name = "cbxTrigMode";
            this.cbxTrigMode.Size = new System.Drawing.Size(168, 20);
            this.cbxTrigMode.TabIndex = 2;
            // 
            // cbxTypeCode
            // 
            this.cbxTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeCode.FormattingEnabled = true;
            this.cbxTypeCode.Location = new System.Drawing.Point(69, 67);
            this.cbxTypeCode.Name = "cbxTypeCode";
            this.cbxTypeCode.Size = new System.Drawing.Size(168, 20);
            this.cbxTypeCode.TabIndex = 1;
            // 
            // labuS
            // 
            this.labuS.AutoSize = true;
            this.labuS.Location = new System.Drawing.Point(219, 147);
            this.labuS.Name = "labuS";
            this.labuS.Size = new System.Drawing.Size(17, 12);
            this.labuS.TabIndex = 0;
            this.labuS.Text = "uS";
            // 
            // labFilterWidth
            // 
            this.labFilterWidth.AutoSize = true;
            this.labFilterWidth.Location = new System.Drawing.Point(105, 147);
            this.labFilterWidth.Name = "labFilterWidth";
            this.labFilterWidth.Size = new System.Drawing.Size(34, 12);
            this.labFilterWidth.TabIndex = 0;
            this.labFilterWidth.Text = "Width";
            // 
            // labChIsolatedFlag
            // 
            this.labChIsolatedFlag.AutoSize = true;
            this.labChIsolatedFlag.Location = new System.Drawing.Point(4, 95);
            this.labChIsolatedFlag.Name = "labChIsolatedFlag";
            this.labChIsolatedFlag.Size = new System.Drawing.Size(61, 12);
            this.labChIsolatedFlag.TabIndex = 0;
            this.labChIsolatedFlag.Text = "Ch. Isolated";
            // 
            // labTrigMode
            // 
            this.labTrigMode.AutoSize = true;
            this.labTrigMode.Location = new System.Drawing.Point(4, 120);
            this.labTrigMode.Name = "labTrigMode";
            this.labTrigMode.Size = new System.Drawing.Size(58, 12);
            this.labTrigMode.TabIndex = 0;
            this.labTrigMode.Text = "Trig. Mode";
            // 
            // labClrChCount
            // 
            this.labClrChCount.AutoSize = true;
            this.labClrChCount.Location = new System.Drawing.Point(4, 45);
            this.labClrChCount.Name = "labClrChCount";
            this.labClrChCount.Size = new System.Drawing.Size(52, 12);
            this.labClrChCount.TabIndex = 0;
            this.labClrChCount.Text = "Clr Count";
            // 
            // labTypeCode
            // 
            this.labTypeCode.AutoSize = true;
            this.labTypeCode.Location = new System.Drawing.Point(4, 70);
            this.labTypeCode.Name = "labTypeCode";
            this.labTypeCode.Size = new System.Drawing.Size(29, 12);
            this.labTypeCode.TabIndex = 0;
            this.labTypeCode.Text = "Type";
            // 
            // labClrChStatus
            // 
            this.labClrChStatus.AutoSize = true;
            this.labClrChStatus.Location = new System.Drawing.Point(170, 45);
            this.labClrChStatus.Name = "labClrChStatus";
            this.labClrChStatus.Size = new System.Drawing.Size(67, 12);
            this.labClrChStatus.TabIndex = 0;
            this.labClrChStatus.Text = "Clr Ch Status";
            // 
            // btnClrChStatus
            // 
            this.btnClrChStatus.Location = new System.Drawing.Point(243, 40);
            this.btnClrChStatus.Name = "btnClrChStatus";
            this.btnClrChStatus.Size = new System.Drawing.Size(54, 23);
            this.btnClrChStatus.TabIndex = 5;
            this.btnClrChStatus.Text = "Clear";
            this.btnClrChStatus.UseVisualStyleBackColor = true;
            this.btnClrChStatus.Click += new System.EventHandler(this.btnClrChStatus_Click);
            // 
            // PISettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxSelCh);
            this.Name = "PISettingControl";
            this.Size = new System.Drawing.Size(300, 410);
            this.gbxSelCh.ResumeLayout(false);
            this.gbxSelCh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLPWidth)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxSelCh;
        private System.Windows.Forms.Label labTypeCode;
        private System.Windows.Forms.ComboBox cbxTypeCode;
        private System.Windows.Forms.ComboBox cbxTrigMode;
        private System.Windows.Forms.Label labTrigMode;
        private System.Windows.Forms.CheckBox chbxLPFilter;
        private System.Windows.Forms.Label labFilterWidth;
        private System.Windows.Forms.Label labuS;
        private System.Windows.Forms.NumericUpDown numLPWidth;
        private System.Windows.Forms.Button btnSetType;
        private System.Windows.Forms.Button btnClrCount;
        private System.Windows.Forms.CheckBox chbxSetAll;
        private System.Windows.Forms.Button btnSetLPFSetting;
        private System.Windows.Forms.Button btnSetTriMode;
        private System.Windows.Forms.Label labClrChCount;
        private System.Windows.Forms.Button btnSetChIsolatedFlag;
        private System.Windows.Forms.ComboBox cbxChIsolated;
        private System.Windows.Forms.Label labChIsolatedFlag;
        private System.Windows.Forms.Button btnClrChStatus;
        private System.Windows.Forms.Label labClrChStatus;
    }
}
