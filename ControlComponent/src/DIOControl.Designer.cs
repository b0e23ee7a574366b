namespace ControlComponent
{
    partial class DIOControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIOControl));
            this.labBit7 = new System.Windows.Forms.Label();
            this.labBit0 = new System.Windows.Forms.Label();
            this.labHex = new System.Windows.Forms.Label();
            this.imgLEDList = new System.Windows.Forms.ImageList(this.components);
            this.pcbIndNA = new System.Windows.Forms.PictureBox();
            this.labIndNA = new System.Windows.Forms.Label();
            this.pcbIndOff = new System.Windows.Forms.PictureBox();
            this.pcbIndOn = new System.Windows.Forms.PictureBox();
            this.labIndOff = new System.Windows.Forms.Label();
            this.labIndOn = new System.Windows.Forms.Label();
            this.btnReadBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndNA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndOn)).BeginInit();
            this.SuspendLayout();
            // 
            // labBit7
            // 
            this.labBit7.AutoSize = true;
            this.labBit7.Location = new System.Drawing.Point(41, 13);
            this.labBit7.Name = "labBit7";
            this.labBit7.Size = new System.Drawing.Size(11, 12);
            this.labBit7.TabIndex = 91;
            this.labBit7.Text = "7";
            // 
            // labBit0
            // 
            this.labBit0.AutoSize = true;
            this.labBit0.Location = new System.Drawing.Point(188, 13);
            this.labBit0.Name = "labBit0";
            this.labBit0.Size = new System.Drawing.Size(11, 12);
            this.labBit0.TabIndex = 91;
            this.labBit0.Text = "0";
            // 
            // labHex
            // 
            this.labHex.AutoSize = true;
            this.labHex.Location = new System.Drawing.Point(217, 13);
            this.labHex.Name = "labHex";
            this.labHex.Size = new System.Drawing.Size(24, 12);
            this.labHex.TabIndex = 91;
            this.labHex.Text = "Hex";
            // 
            // imgLEDList
            // 
            this.imgLEDList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLEDList.ImageStream")));
            this.imgLEDList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLEDList.Images.SetKeyName(0, "BtnDisable_24x24.png");
            this.imgLEDList.Images.SetKeyName(1, "BtnOff_24x24.png");
            this.imgLEDList.Images.SetKeyName(2, "BtnOn_24x24.png");
            // 
            // pcbIndNA
            // 
            this.pcbIndNA.Image = global::ControlComponent.Properties.Resources.BtnDisable_24x24;
            this.pcbIndNA.Location = new System.Drawing.Point(3, 324);
            this.pcbIndNA.Name = "pcbIndNA";
            this.pcbIndNA.Size = new System.Drawing.Size(24, 24);
            this.pcbIndNA.TabIndex = 92;
            this.pcbIndNA.TabStop = false;
            // 
            // labIndNA
            // 
            this.labIndNA.AutoSize = true;
            this.labIndNA.Location = new System.Drawing.Point(33, 331);
            this.labIndNA.Name = "labIndNA";
            this.labIndNA.Size = new System.Drawing.Size(69, 12);
            this.labIndNA.TabIndex = 93;
            this.labIndNA.Text = "Not Available";
            // 
            // pcbIndOff
            // 
            this.pcbIndOff.Image = global::ControlComponent.Properties.Resources.BtnOn_24x24;
            this.pcbIndOff.Location = new System.Drawing.Point(108, 324);
            this.pcbIndOff.Name = "pcbIndOff";
            this.pcbIndOff.Size = new System.Drawing.Size(24, 24);
            this.pcbIndOff.TabIndex = 92;
            this.pcbIndOff.TabStop = false;
            // 
            // pcbIndOn
            // 
            this.pcbIndOn.Image = global::ControlComponent.Properties.Resources.BtnOff_24x24;
            this.pcbIndOn.Location = new System.Drawing.Point(172, 324);
            this.pcbIndOn.Name = "pcbIndOn";
            this.pcbIndOn.Size = new System.Drawing.Size(24, 24);
            this.pcbIndOn.TabIndex = 92;
            this.pcbIndOn.TabStop = false;
            // 
            // labIndOff
            // 
            this.labIndOff.AutoSize = true;
            this.labIndOff.Location = new System.Drawing.Point(138, 331);
            this.labIndOff.Name = "labIndOff";
            this.labIndOff.Size = new System.Drawing.Size(28, 12);
            this.labIndOff.TabIndex = 93;
            this.labIndOff.Text = "High";
            // 
            // labIndOn
            // 
            this.labIndOn.AutoSize = true;
            this.labIndOn.Location = new System.Drawing.Point(202, 331);
            this.labIndOn.Name = "labIndOn";
            this.labIndOn.Size = new System.Drawing.Size(26, 12);
            this.labIndOn.TabIndex = 93;
            this.labIndOn.Text = "Low";
            // 
            // btnReadBack
            // 
            this.btnReadBack.Location = new System.Drawing.Point(169, 68);
            this.btnReadBack.Name = "btnReadBack";
            this.btnReadBack.Size = new System.Drawing.Size(75, 23);
            this.btnReadBack.TabIndex = 94;
            this.btnReadBack.Text = "Readback";
            this.btnReadBack.UseVisualStyleBackColor = true;
            this.btnReadBack.Click += new System.EventHandler(this.btnReadBack_Click);
            // 
            // DIOControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReadBack);
            this.Controls.Add(this.labIndOn);
            this.Controls.Add(this.labIndOff);
            this.Controls.Add(this.labIndNA);
            this.Controls.Add(this.pcbIndOn);
            this.Controls.Add(this.pcbIndOff);
            this.Controls.Add(this.pcbIndNA);
            this.Controls.Add(this.labHex);
            this.Controls.Add(this.labBit0);
            this.Controls.Add(this.labBit7);
            this.Name = "DIOControl";
            this.Size = new System.Drawing.Size(254, 454);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndNA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIndOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
