namespace USB_2000_Utility
{
    partial class FormUSBDevice
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUSBDevice));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpDeviceInfo = new System.Windows.Forms.TabPage();
            this.deviceInfoPage = new ControlComponent.DeviceInfoPage();
            this.timerRefreshValue = new System.Windows.Forms.Timer(this.components);
            this.lbLog = new System.Windows.Forms.ListBox();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.timerRefreshCJCValue = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tpDeviceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpDeviceInfo);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.ItemSize = new System.Drawing.Size(68, 20);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(594, 446);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpDeviceInfo
            // 
            this.tpDeviceInfo.Controls.Add(this.deviceInfoPage);
            this.tpDeviceInfo.Location = new System.Drawing.Point(4, 24);
            this.tpDeviceInfo.Name = "tpDeviceInfo";
            this.tpDeviceInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpDeviceInfo.Size = new System.Drawing.Size(586, 418);
            this.tpDeviceInfo.TabIndex = 0;
            this.tpDeviceInfo.Text = "Information";
            this.tpDeviceInfo.UseVisualStyleBackColor = true;
            // 
            // deviceInfoPage
            // 
            this.deviceInfoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfoPage.Location = new System.Drawing.Point(3, 3);
            this.deviceInfoPage.Name = "deviceInfoPage";
            this.deviceInfoPage.Size = new System.Drawing.Size(580, 412);
            this.deviceInfoPage.TabIndex = 0;
            this.deviceInfoPage.SetWDTTimeoutClick += new ControlComponent.DeviceInfoPage.EventHandler_SetWDTTimeoutClick(this.deviceInfoPage_SetWDTTimeoutClick);
            this.deviceInfoPage.SetDescriptionClick += new ControlComponent.DeviceInfoPage.EventHandler_SetDescriptionClick(this.deviceInfoPage_SetDescriptionClick);
            this.deviceInfoPage.LoadDefaultClick += new ControlComponent.DeviceInfoPage.EventHandler_LoadDefaultClick(this.deviceInfoPage_LoadDefaultClick);
            this.deviceInfoPage.SetUserDefinedBoardIDClick += new ControlComponent.DeviceInfoPage.EventHandler_SetUserDefinedBoardIDClick(this.deviceInfoPage_SetUserDefinedBoardIDClick);
            // 
            // timerRefreshValue
            // 
            this.timerRefreshValue.Interval = 1000;
            this.timerRefreshValue.Tick += new System.EventHandler(this.timerRefreshValue_Tick);
            // 
            // lbLog
            // 
            this.lbLog.FormattingEnabled = true;
            this.lbLog.ItemHeight = 12;
            this.lbLog.Location = new System.Drawing.Point(0, 452);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(506, 88);
            this.lbLog.TabIndex = 1;
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Location = new System.Drawing.Point(512, 481);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLog.TabIndex = 2;
            this.btnSaveLog.Text = "Save";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(512, 452);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(75, 23);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "Clear";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // timerRefreshCJCValue
            // 
            this.timerRefreshCJCValue.Interval = 1000;
            this.timerRefreshCJCValue.Tick += new System.EventHandler(this.timerRefreshCJCValue_Tick);
            // 
            // FormUSBDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 540);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnSaveLog);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormUSBDevice";
            this.Text = "FormUSBDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUSBDevice_FormClosing);
            this.Load += new System.EventHandler(this.FormUSBDevice_Load);
            this.tabControl.ResumeLayout(false);
            this.tpDeviceInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 按指定的选项卡高度初始化界面，日志区随之下移
        /// </summary>
        /// <param name="height">选项卡控件的高度</param>
        private void InitializeComponent(int height)
        {
            System.Console.WriteLine("input height" + height.ToString());
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUSBDevice));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpDeviceInfo = new System.Windows.Forms.TabPage();
            this.deviceInfoPage = new ControlComponent.DeviceInfoPage();
            this.timerRefreshValue = new System.Windows.Forms.Timer(this.components);
            this.lbLog = new System.Windows.Forms.ListBox();
            this.btnSaveLog = new System.Windows.Forms.Button();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.timerRefreshCJCValue = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tpDeviceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpDeviceInfo);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.ItemSize = new System.Drawing.Size(68, 20);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(594, height);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpDeviceInfo
            // 
            this.tpDeviceInfo.Controls.Add(this.deviceInfoPage);
            this.tpDeviceInfo.Location = new System.Drawing.Point(4, 24);
            this.tpDeviceInfo.Name = "tpDeviceInfo";
            this.tpDeviceInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpDeviceInfo.Size = new System.Drawing.Size(586, 418);
            this.tpDeviceInfo.TabIndex = 0;
            this.tpDeviceInfo.Text = "Information";
            this.tpDeviceInfo.UseVisualStyleBackColor = true;
            // 
            // deviceInfoPage
            // 
            this.deviceInfoPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfoPage.Location = new System.Drawing.Point(3, 3);
            this.deviceInfoPage.Name = "deviceInfoPage";
            this.deviceInfoPage.Size = new System.Drawing.Size(580, 412);
            this.deviceInfoPage.TabIndex = 0;
            this.deviceInfoPage.SetWDTTimeoutClick += new ControlComponent.DeviceInfoPage.EventHandler_SetWDTTimeoutClick(this.deviceInfoPage_SetWDTTimeoutClick);
            this.deviceInfoPage.SetDescriptionClick += new ControlComponent.DeviceInfoPage.EventHandler_SetDescriptionClick(this.deviceInfoPage_SetDescriptionClick);
            this.deviceInfoPage.LoadDefaultClick += new ControlComponent.DeviceInfoPage.EventHandler_LoadDefaultClick(this.deviceInfoPage_LoadDefaultClick);
            this.deviceInfoPage.SetUserDefinedBoardIDClick += new ControlComponent.DeviceInfoPage.EventHandler_SetUserDefinedBoardIDClick(this.deviceInfoPage_SetUserDefinedBoardIDClick);
            // 
            // timerRefreshValue
            // 
            this.timerRefreshValue.Interval = 1000;
            this.timerRefreshValue.Tick += new System.EventHandler(this.timerRefreshValue_Tick);
            // 
            // lbLog
            // 
            this.lbLog.FormattingEnabled = true;
            this.lbLog.ItemHeight = 12;
            this.lbLog.Location = new System.Drawing.Point(0, height + 6);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(506, 88);
            this.lbLog.TabIndex = 1;
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Location = new System.Drawing.Point(512, height + 35);
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(75, 23);
            this.btnSaveLog.TabIndex = 2;
            this.btnSaveLog.Text = "Save";
            this.btnSaveLog.UseVisualStyleBackColor = true;
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(512, height + 6);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(75, 23);
            this.btnClearLog.TabIndex = 2;
            this.btnClearLog.Text = "Clear";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // timerRefreshCJCValue
            // 
            this.timerRefreshCJCValue.Interval = 1000;
            this.timerRefreshCJCValue.Tick += new System.EventHandler(this.timerRefreshCJCValue_Tick);
            // 
            // FormUSBDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, height + 94);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnSaveLog);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormUSBDevice";
            this.Text = "FormUSBDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUSBDevice_FormClosing);
            this.Load += new System.EventHandler(this.FormUSBDevice_Load);
            this.tabControl.ResumeLayout(false);
            this.tpDeviceInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpDeviceInfo;
        private ControlComponent.DeviceInfoPage deviceInfoPage;
        private System.Windows.Forms.Timer timerRefreshValue;
        private System.Windows.Forms.ListBox lbLog;
        private System.Windows.Forms.Button btnSaveLog;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Timer timerRefreshCJCValue;
    }
}
