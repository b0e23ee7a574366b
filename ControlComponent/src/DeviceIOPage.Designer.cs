namespace ControlComponent
{
    partial class DeviceIOPage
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
        /// 此為設計工具支援所需的方法 - 請勿使用任何程式碼
        /// 編輯器修改的這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerIO = new System.Windows.Forms.SplitContainer();
            this.labms = new System.Windows.Forms.Label();
            this.labPollInterval = new System.Windows.Forms.Label();
            this.numPollInterval = new System.Windows.Forms.NumericUpDown();
            this.chbxShowHex = new System.Windows.Forms.CheckBox();
            this.chbxHideControl = new System.Windows.Forms.CheckBox();
            this.lvChOverview = new System.Windows.Forms.ListView();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerIO.Panel1.SuspendLayout();
            this.splitContainerIO.Panel2.SuspendLayout();
            this.splitContainerIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerIO);
            this.splitContainerMain.Size = new System.Drawing.Size(600, 415);
            this.splitContainerMain.SplitterDistance = 248;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainerIO
            // 
            this.splitContainerIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerIO.IsSplitterFixed = true;
            this.splitContainerIO.Location = new System.Drawing.Point(0, 0);
            this.splitContainerIO.Name = "splitContainerIO";
            this.splitContainerIO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerIO.Panel1
            // 
            this.splitContainerIO.Panel1.Controls.Add(this.labms);
            this.splitContainerIO.Panel1.Controls.Add(this.labPollInterval);
            this.splitContainerIO.Panel1.Controls.Add(this.numPollInterval);
            this.splitContainerIO.Panel1.Controls.Add(this.chbxShowHex);
            this.splitContainerIO.Panel1.Controls.Add(this.chbxHideControl);
            // 
            // splitContainerIO.Panel2
            // 
            this.splitContainerIO.Panel2.Controls.Add(this.lvChOverview);
            this.splitContainerIO.Size = new System.Drawing.Size(600, 415);
            this.splitContainerIO.SplitterDistance = 59;
            this.splitContainerIO.TabIndex = 3;
            // 
            // labms
            // 
            this.labms.AutoSize = true;
            this.labms.Location = new System.Drawing.Point(143, 11);
            this.labms.Name = "labms";
            this.labms.Size = new System.Drawing.Size(18, 12);
            this.labms.TabIndex = 4;
            this.labms.Text = "ms";
            // 
            // labPollInterval
            // 
            this.labPollInterval.AutoSize = true;
            this.labPollInterval.Location = new System.Drawing.Point(7, 11);
            this.labPollInterval.Name = "labPollInterval";
            this.labPollInterval.Size = new System.Drawing.Size(62, 12);
            this.labPollInterval.TabIndex = 4;
            this.labPollInterval.Text = "Poll Interval";
            // 
            // numPollInterval
            // 
            this.numPollInterval.Location = new System.Drawing.Point(75, 7);
            this.numPollInterval.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numPollInterval.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numPollInterval.Name = "numPollInterval";
            this.numPollInterval.Size = new System.Drawing.Size(63, 22);
            this.numPollInterval.TabIndex = 3;
            this.numPollInterval.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPollInterval.ValueChanged += new System.EventHandler(this.numPollInterval_ValueChanged);
            // 
            // chbxShowHex
            // 
            this.chbxShowHex.AutoSize = true;
            this.chbxShowHex.Location = new System.Drawing.Point(122, 35);
            this.chbxShowHex.Name = "chbxShowHex";
            this.chbxShowHex.Size = new System.Drawing.Size(70, 16);
            this.chbxShowHex.TabIndex = 2;
            this.chbxShowHex.Text = "Show hex";
            this.chbxShowHex.UseVisualStyleBackColor = true;
            // 
            // chbxHideControl
            // 
            this.chbxHideControl.AutoSize = true;
            this.chbxHideControl.Location = new System.Drawing.Point(9, 35);
            this.chbxHideControl.Name = "chbxHideControl";
            this.chbxHideControl.Size = new System.Drawing.Size(107, 16);
            this.chbxHideControl.TabIndex = 1;
            this.chbxHideControl.Text = "Hide setting panel";
            this.chbxHideControl.UseVisualStyleBackColor = true;
            this.chbxHideControl.CheckedChanged += new System.EventHandler(this.chbxHideControl_CheckedChanged);
            // 
            // lvChOverview
            // 
            this.lvChOverview.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lvChOverview.FullRowSelect = true;
            this.lvChOverview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvChOverview.HideSelection = false;
            this.lvChOverview.Location = new System.Drawing.Point(3, 1);
            this.lvChOverview.Name = "lvChOverview";
            this.lvChOverview.Size = new System.Drawing.Size(242, 351);
            this.lvChOverview.TabIndex = 3;
            this.lvChOverview.UseCompatibleStateImageBehavior = false;
            this.lvChOverview.View = System.Windows.Forms.View.Details;
            this.lvChOverview.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvChOverview_ColumnWidthChanged);
            this.lvChOverview.SelectedIndexChanged += new System.EventHandler(this.lvChOverview_SelectedIndexChanged);
            // 
            // DeviceIOPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "DeviceIOPage";
            this.Size = new System.Drawing.Size(600, 415);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerIO.Panel1.ResumeLayout(false);
            this.splitContainerIO.Panel1.PerformLayout();
            this.splitContainerIO.Panel2.ResumeLayout(false);
            this.splitContainerIO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerIO;
        private System.Windows.Forms.CheckBox chbxShowHex;
        private System.Windows.Forms.CheckBox chbxHideControl;
        private System.Windows.Forms.ListView lvChOverview;
        private System.Windows.Forms.NumericUpDown numPollInterval;
        private System.Windows.Forms.Label labms;
        private System.Windows.Forms.Label labPollInterval;

    }
}
