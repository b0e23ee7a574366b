namespace ControlComponent
{
    partial class DeviceInfoPage
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDevice = new System.Windows.Forms.GroupBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.labFwVer = new System.Windows.Forms.Label();
            this.labDeviceName = new System.Windows.Forms.Label();
            this.gbxSetting = new System.Windows.Forms.GroupBox();
            this.chbxEnableWDT = new System.Windows.Forms.CheckBox();
            this.numUserDefinedBID = new System.Windows.Forms.NumericUpDown();
            this.numSoftWDTTimeout = new System.Windows.Forms.NumericUpDown();
            this.btnLoadDefault = new System.Windows.Forms.Button();
            this.btnSetDescription = new System.Windows.Forms.Button();
            this.btnSetUserDefinedBID = new System.Windows.Forms.Button();
            this.btnSetWDTTimeout = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.labDescription = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labUserDefinedBID = new System.Windows.Forms.Label();
            this.labSoftWDTTimeout = new System.Windows.Forms.Label();
            this.gbxDevice.SuspendLayout();
            this.gbxSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserDefinedBID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoftWDTTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDevice
            // 
            this.gbxDevice.Controls.Add(this.txtFwVer);
            this.gbxDevice.Controls.Add(this.txtDeviceName);
            this.gbxDevice.Controls.Add(this.labFwVer);
            this.gbxDevice.Controls.Add(this.labDeviceName);
            this.gbxDevice.Location = new System.Drawing.Point(3, 3);
            this.gbxDevice.Name = "gbxDevice";
            this.gbxDevice.Size = new System.Drawing.Size(407, 73);
            this.gbxDevice.TabIndex = 0;
            this.gbxDevice.TabStop = false;
            this.gbxDevice.Text = "Device";
            // 
            // txtFwVer
            // 
            this.txtFwVer.Enabled = false;
            this.txtFwVer.Location = new System.Drawing.Point(129, 45);
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.Size = new System.Drawing.Size(191, 22);
            this.txtFwVer.TabIndex = 2;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Enabled = false;
            this.txtDeviceName.Location = new System.Drawing.Point(129, 18);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(191, 22);
            this.txtDeviceName.TabIndex = 1;
            // 
            // labFwVer
            // 
            this.labFwVer.AutoSize = true;
            this.labFwVer.Location = new System.Drawing.Point(7, 48);
            this.labFwVer.Name = "labFwVer";
            this.labFwVer.Size = new System.Drawing.Size(88, 12);
            this.labFwVer.TabIndex = 0;
            this.labFwVer.Text = "Firmware Version";
            // 
            // labDeviceName
            // 
            this.labDeviceName.AutoSize = true;
            this.labDeviceName.Location = new System.Drawing.Point(7, 21);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new System.Drawing.Size(67, 12);
            this.labDeviceName.TabIndex = 0;
            this.labDeviceName.Text = "Device Name";
            // 
            // gbxSetting
            // 
            this.gbxSetting.Controls.Add(this.chbxEnableWDT);
            this.gbxSetting.Controls.Add(this.numUserDefinedBID);
            this.gbxSetting.Controls.Add(this.numSoftWDTTimeout);
            this.gbxSetting.Controls.Add(this.btnLoadDefault);
            this.gbxSetting.Controls.Add(this.btnSetDescription);
            this.gbxSetting.Controls.Add(this.btnSetUserDefinedBID);
            this.gbxSetting.Controls.Add(this.btnSetWDTTimeout);
            this.gbxSetting.Controls.Add(this.txtDescription);
            this.gbxSetting.Controls.Add(this.labDescription);
            this.gbxSetting.Controls.Add(this.label2);
            this.gbxSetting.Controls.Add(this.labUserDefinedBID);
            this.gbxSetting.Controls.Add(this.labSoftWDTTimeout);
            this.gbxSetting.Location = new System.Drawing.Point(3, 82);
            this.gbxSetting.Name = "gbxSetting";
            this.gbxSetting.Size = new System.Drawing.Size(407, 129);
            this.gbxSetting.TabIndex = 0;
            this.gbxSetting.TabStop = false;
            this.gbxSetting.Text = "Setting";
            // 
            // chbxEnableWDT
            // 
            this.chbxEnableWDT.AutoSize = true;
            this.chbxEnableWDT.Location = new System.Drawing.Point(129, 48);
            this.chbxEnableWDT.Name = "chbxEnableWDT";
            this.chbxEnableWDT.Size = new System.Drawing.Size(56, 16);
            this.chbxEnableWDT.TabIndex = 10;
            this.chbxEnableWDT.Text = "Enable";
            this.chbxEnableWDT.UseVisualStyleBackColor = true;
            this.chbxEnableWDT.CheckedChanged += new System.EventHandler(this.chbxEnableWDT_CheckedChanged);
            // 
            // numUserDefinedBID
            // 
            this.numUserDefinedBID.Enabled = false;
            this.numUserDefinedBID.Location = new System.Drawing.Point(129, 18);
            this.numUserDefinedBID.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numUserDefinedBID.Name = "numUserDefinedBID";
            this.numUserDefinedBID.Size = new System.Drawing.Size(167, 22);
            this.numUserDefinedBID.TabIndex = 3;
            this.numUserDefinedBID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUserDefinedBID.ValueChanged += new System.EventHandler(this.numUserDefinedBID_ValueChanged);
            // 
            // numSoftWDTTimeout
            // 
            this.numSoftWDTTimeout.Enabled = false;
            this.numSoftWDTTimeout.Location = new System.Drawing.Point(191, 45);
            this.numSoftWDTTimeout.Maximum = new decimal(new int[] {
            1800000,
            0,
            0,
            0});
            this.numSoftWDTTimeout.Name = "numSoftWDTTimeout";
            this.numSoftWDTTimeout.Size = new System.Drawing.Size(105, 22);
            this.numSoftWDTTimeout.TabIndex = 5;
            this.numSoftWDTTimeout.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSoftWDTTimeout.ValueChanged += new System.EventHandler(this.numSoftWDTTimeout_ValueChanged);
            // 
            // btnLoadDefault
            // 
            this.btnLoadDefault.Location = new System.Drawing.Point(326, 99);
            this.btnLoadDefault.Name = "btnLoadDefault";
            this.btnLoadDefault.Size = new System.Drawing.Size(75, 23);
            this.btnLoadDefault.TabIndex = 9;
            this.btnLoadDefault.Text = "Load Default";
            this.btnLoadDefault.UseVisualStyleBackColor = true;
            this.btnLoadDefault.Click += new System.EventHandler(this.btnLoadDefault_Click);
            // 
            // btnSetDescription
            // 
            this.btnSetDescription.Location = new System.Drawing.Point(326, 72);
            this.btnSetDescription.Name = "btnSetDescription";
            this.btnSetDescription.Size = new System.Drawing.Size(75, 23);
            this.btnSetDescription.TabIndex = 8;
            this.btnSetDescription.Text = "Set";
            this.btnSetDescription.UseVisualStyleBackColor = true;
            this.btnSetDescription.Click += new System.EventHandler(this.btnSetDescription_Click);
            // 
            // btnSetUserDefinedBID
            // 
            this.btnSetUserDefinedBID.Enabled = false;
            this.btnSetUserDefinedBID.Location = new System.Drawing.Point(326, 18);
            this.btnSetUserDefinedBID.Name = "btnSetUserDefinedBID";
            this.btnSetUserDefinedBID.Size = new System.Drawing.Size(75, 23);
            this.btnSetUserDefinedBID.TabIndex = 4;
            this.btnSetUserDefinedBID.Text = "Set";
            this.btnSetUserDefinedBID.UseVisualStyleBackColor = true;
            this.btnSetUserDefinedBID.Click += new System.EventHandler(this.btnSetUserDefinedBID_Click);
            // 
            // btnSetWDTTimeout
            // 
            this.btnSetWDTTimeout.Location = new System.Drawing.Point(326, 45);
            this.btnSetWDTTimeout.Name = "btnSetWDTTimeout";
            this.btnSetWDTTimeout.Size = new System.Drawing.Size(75, 23);
            this.btnSetWDTTimeout.TabIndex = 6;
            this.btnSetWDTTimeout.Text = "Set";
            this.btnSetWDTTimeout.UseVisualStyleBackColor = true;
            this.btnSetWDTTimeout.Click += new System.EventHandler(this.btnSetWDTTimeout_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(129, 72);
            this.txtDescription.MaxLength = 32;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(191, 22);
            this.txtDescription.TabIndex = 7;
            // 
            // labDescription
            // 
            this.labDescription.AutoSize = true;
            this.labDescription.Location = new System.Drawing.Point(7, 75);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(58, 12);
            this.labDescription.TabIndex = 0;
            this.labDescription.Text = "Description";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "ms";
            // 
            // labUserDefinedBID
            // 
            this.labUserDefinedBID.AutoSize = true;
            this.labUserDefinedBID.Location = new System.Drawing.Point(7, 23);
            this.labUserDefinedBID.Name = "labUserDefinedBID";
            this.labUserDefinedBID.Size = new System.Drawing.Size(111, 12);
            this.labUserDefinedBID.TabIndex = 0;
            this.labUserDefinedBID.Text = "User defined Board ID";
            // 
            // labSoftWDTTimeout
            // 
            this.labSoftWDTTimeout.AutoSize = true;
            this.labSoftWDTTimeout.Location = new System.Drawing.Point(7, 49);
            this.labSoftWDTTimeout.Name = "labSoftWDTTimeout";
            this.labSoftWDTTimeout.Size = new System.Drawing.Size(75, 12);
            this.labSoftWDTTimeout.TabIndex = 0;
            this.labSoftWDTTimeout.Text = "Software WDT";
            // 
            // DeviceInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxSetting);
            this.Controls.Add(this.gbxDevice);
            this.Name = "DeviceInfoPage";
            this.Size = new System.Drawing.Size(413, 214);
            this.gbxDevice.ResumeLayout(false);
            this.gbxDevice.PerformLayout();
            this.gbxSetting.ResumeLayout(false);
            this.gbxSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserDefinedBID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoftWDTTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxDevice;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label labDeviceName;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.Label labFwVer;
        private System.Windows.Forms.GroupBox gbxSetting;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.Label labSoftWDTTimeout;
        private System.Windows.Forms.Button btnSetWDTTimeout;
        private System.Windows.Forms.Button btnSetDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numSoftWDTTimeout;
        private System.Windows.Forms.Button btnLoadDefault;
        private System.Windows.Forms.Label labUserDefinedBID;
        private System.Windows.Forms.NumericUpDown numUserDefinedBID;
        private System.Windows.Forms.Button btnSetUserDefinedBID;
        private System.Windows.Forms.CheckBox chbxEnableWDT;
    }
}
