namespace ControlComponent
{
	partial class DataLogPage
	{
		/// <summary> 
		/// 設計師所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 元件設計師產生的程式碼

		/// <summary> 
		/// 此為設計師支援所需的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxLogSetting = new System.Windows.Forms.GroupBox();
			this.labHz = new System.Windows.Forms.Label();
			this.labms = new System.Windows.Forms.Label();
			this.numTotalCh = new System.Windows.Forms.NumericUpDown();
			this.numSampleRate = new System.Windows.Forms.NumericUpDown();
			this.numStartCh = new System.Windows.Forms.NumericUpDown();
			this.labTotalCh = new System.Windows.Forms.Label();
			this.numLogWidth = new System.Windows.Forms.NumericUpDown();
			this.labStartCh = new System.Windows.Forms.Label();
			this.labSampleRate = new System.Windows.Forms.Label();
			this.labLogWidth = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.lvDataLog = new System.Windows.Forms.ListView();
			this.gbxLogSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTotalCh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartCh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLogWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxLogSetting
			// 
			this.gbxLogSetting.Controls.Add(this.labHz);
			this.gbxLogSetting.Controls.Add(this.labms);
			this.gbxLogSetting.Controls.Add(this.numTotalCh);
			this.gbxLogSetting.Controls.Add(this.numSampleRate);
			this.gbxLogSetting.Controls.Add(this.numStartCh);
			this.gbxLogSetting.Controls.Add(this.labTotalCh);
			this.gbxLogSetting.Controls.Add(this.numLogWidth);
			this.gbxLogSetting.Controls.Add(this.labStartCh);
			this.gbxLogSetting.Controls.Add(this.labSampleRate);
			this.gbxLogSetting.Controls.Add(this.labLogWidth);
			this.gbxLogSetting.Controls.Add(this.btnStart);
			this.gbxLogSetting.Location = new System.Drawing.Point(3, 3);
			this.gbxLogSetting.Name = "gbxLogSetting";
			this.gbxLogSetting.Size = new System.Drawing.Size(201, 161);
			this.gbxLogSetting.TabIndex = 1;
			this.gbxLogSetting.TabStop = false;
			this.gbxLogSetting.Text = "Data log setting";
			// 
			// labHz
			// 
			this.labHz.AutoSize = true;
			this.labHz.Location = new System.Drawing.Point(179, 110);
			this.labHz.Name = "labHz";
			this.labHz.Size = new System.Drawing.Size(18, 12);
			this.labHz.TabIndex = 5;
			this.labHz.Text = "Hz";
			// 
			// labms
			// 
			this.labms.AutoSize = true;
			this.labms.Location = new System.Drawing.Point(179, 82);
			this.labms.Name = "labms";
			this.labms.Size = new System.Drawing.Size(18, 12);
			this.labms.TabIndex = 5;
			this.labms.Text = "ms";
			// 
			// numTotalCh
			// 
			this.numTotalCh.Location = new System.Drawing.Point(70, 49);
			this.numTotalCh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTotalCh.Name = "numTotalCh";
			this.numTotalCh.Size = new System.Drawing.Size(103, 22);
			this.numTotalCh.TabIndex = 2;
			this.numTotalCh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numSampleRate
			// 
			this.numSampleRate.DecimalPlaces = 1;
			this.numSampleRate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numSampleRate.Location = new System.Drawing.Point(70, 105);
			this.numSampleRate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numSampleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numSampleRate.Name = "numSampleRate";
			this.numSampleRate.Size = new System.Drawing.Size(103, 22);
			this.numSampleRate.TabIndex = 4;
			this.numSampleRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numStartCh
			// 
			this.numStartCh.Location = new System.Drawing.Point(70, 21);
			this.numStartCh.Name = "numStartCh";
			this.numStartCh.Size = new System.Drawing.Size(103, 22);
			this.numStartCh.TabIndex = 1;
			this.numStartCh.ValueChanged += new System.EventHandler(this.numStartCh_ValueChanged);
			// 
			// labTotalCh
			// 
			this.labTotalCh.AutoSize = true;
			this.labTotalCh.Location = new System.Drawing.Point(6, 54);
			this.labTotalCh.Name = "labTotalCh";
			this.labTotalCh.Size = new System.Drawing.Size(46, 12);
			this.labTotalCh.TabIndex = 3;
			this.labTotalCh.Text = "Total Ch";
			// 
			// numLogWidth
			// 
			this.numLogWidth.Location = new System.Drawing.Point(70, 77);
			this.numLogWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numLogWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numLogWidth.Name = "numLogWidth";
			this.numLogWidth.Size = new System.Drawing.Size(103, 22);
			this.numLogWidth.TabIndex = 3;
			this.numLogWidth.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
			// 
			// labStartCh
			// 
			this.labStartCh.AutoSize = true;
			this.labStartCh.Location = new System.Drawing.Point(6, 26);
			this.labStartCh.Name = "labStartCh";
			this.labStartCh.Size = new System.Drawing.Size(43, 12);
			this.labStartCh.TabIndex = 2;
			this.labStartCh.Text = "Start Ch";
			// 
			// labSampleRate
			// 
			this.labSampleRate.AutoSize = true;
			this.labSampleRate.Location = new System.Drawing.Point(6, 110);
			this.labSampleRate.Name = "labSampleRate";
			this.labSampleRate.Size = new System.Drawing.Size(59, 12);
			this.labSampleRate.TabIndex = 3;
			this.labSampleRate.Text = "Sample rate";
			// 
			// labLogWidth
			// 
			this.labLogWidth.AutoSize = true;
			this.labLogWidth.Location = new System.Drawing.Point(6, 82);
			this.labLogWidth.Name = "labLogWidth";
			this.labLogWidth.Size = new System.Drawing.Size(53, 12);
			this.labLogWidth.TabIndex = 2;
			this.labLogWidth.Text = "Log width";
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(140, 133);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(55, 23);
			this.btnStart.TabIndex = 5;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lvDataLog
			// 
			this.lvDataLog.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.lvDataLog.FullRowSelect = true;
			this.lvDataLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDataLog.Location = new System.Drawing.Point(210, 3);
			this.lvDataLog.Name = "lvDataLog";
			this.lvDataLog.Size = new System.Drawing.Size(337, 409);
			this.lvDataLog.TabIndex = 6;
			this.lvDataLog.UseCompatibleStateImageBehavior = false;
			this.lvDataLog.View = System.Windows.Forms.View.Details;
			// 
			// DataLogPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvDataLog);
			this.Controls.Add(this.gbxLogSetting);
			this.Name = "DataLogPage";
			this.Size = new System.Drawing.Size(550, 415);
			this.gbxLogSetting.ResumeLayout(false);
			this.gbxLogSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTotalCh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSampleRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStartCh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLogWidth)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbxLogSetting;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Label labHz;
		private System.Windows.Forms.Label labms;
		private System.Windows.Forms.NumericUpDown numSampleRate;
		private System.Windows.Forms.NumericUpDown numLogWidth;
		private System.Windows.Forms.Label labSampleRate;
		private System.Windows.Forms.Label labLogWidth;
		private System.Windows.Forms.NumericUpDown numTotalCh;
		private System.Windows.Forms.NumericUpDown numStartCh;
		private System.Windows.Forms.Label labTotalCh;
		private System.Windows.Forms.Label labStartCh;
		private System.Windows.Forms.ListView lvDataLog;
	}
}
