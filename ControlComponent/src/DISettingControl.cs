/*
 * A WinForms panel for editing settings of a set of digital input channels. It does no device work
 * itself: each Save or Clear button raises an event carrying the value the host should apply, and
 * RefreshSetting pushes current values back into the controls. The counter-clear section is built
 * at run time with one row per group of eight channels. Each row has a hex text box and eight
 * check boxes, kept in step through one mask byte per row in m_byCntClr. Clear packs those bytes
 * into one or two 32-bit masks, raises the matching event, then resets every row to zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlComponent
{
    public class DISettingControl : UserControl
    {
        /// <summary>
        /// Callbacks through which the host receives each setting; each is raised only when a
        /// handler is attached.
        /// </summary>
        public delegate void EventHandler_SetDigitalFilterWidthClick(ushort wFilterWidth);
        public delegate void EventHandler_SetDIValueInverseClick(uint dwDIValueInv);
        public delegate void EventHandler_SetCounterEdgeTriggerClick(uint dwCntEdgeTrig);
        public delegate void EventHandler_CntClrClick(uint dwCntClrMask);
        /// <summary>
        /// Used instead of EventHandler_CntClrClick when there are more than four mask bytes, that
        /// is more than 32 channels: bytes 0 to 3 go in the low word and the rest in the high word.
        /// </summary>
        public delegate void EventHandler_CntClrClick64(uint dwCntClrMask_low, uint dwCntClrMask_high);

        public event EventHandler_CntClrClick CntClrClick;
        public event EventHandler_CntClrClick64 CntClrClick64;
        public event EventHandler_SetDigitalFilterWidthClick SetDigitalFilterWidthClick;
        public event EventHandler_SetDIValueInverseClick SetDIValueInvClick;
        public event EventHandler_SetCounterEdgeTriggerClick SetCntEdgeTrigClick;

        /// <summary>
        /// The three row arrays and m_byCntClr all have one entry per group of eight channels,
        /// indexed by row number.
        /// </summary>
        private Label[] labCntClrByte;
        private CheckBox[][] chbxCntClrBits;
        private TextBox[] txtCntClrPort;
        /// <summary>
        /// Single-bit masks indexed by a channel's bit position within its byte (channel index
        /// &amp; 7).
        /// </summary>
        private readonly int[] MASK = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
        private byte m_byDIChannel;
        /// <summary>
        /// The mask the Clear button sends. Text boxes and check boxes are only views of it; each
        /// handler writes it back before updating the other view.
        /// </summary>
        private byte[] m_byCntClr;
        private ushort m_wFilterWidth;
        private uint m_dwDIValInverse;
        private uint m_dwCntEdgeTrig;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbxDigitalFilterWidth;
        private Button btnSetDFWidth;
        private TextBox txtFilterWidth;
        private Label labx100us;
        private Label labDFWidth;
        private GroupBox gbxDIValueInverse;
        private Button btnSetDIInverse;
        private CheckBox chbxDIValueInverse;
        private GroupBox gbxDICntEdgeTrig;
        private Button btnSetCntEdgeTrig;
        private RadioButton rdbtnRisingEdge;
        private RadioButton rdbtnFallingEdge;
        private Label labEdgeTrig;
        private GroupBox gbxCntClear;
        private Label label6;
        private Label label4;
        private Label label5;
        private Button btnClrCnt;

        /// <summary>
        /// InitializeComponent must run first because CreateUI adds rows to gbxCntClear and moves
        /// btnClrCnt. The arrays must be sized before CreateUI fills them.
        /// </summary>
        public DISettingControl(byte i_byDIChannel)
        {
            InitializeComponent();
            m_byDIChannel = i_byDIChannel;
            // Rounds up to whole bytes: 12 channels give (12 + 7) >> 3 = 2 rows, and 0 channels
            // give no rows.
            int nExpectByteNum = (m_byDIChannel + 7) >> 3;
            chbxCntClrBits = new CheckBox[nExpectByteNum][];
            labCntClrByte = new Label[nExpectByteNum];
            txtCntClrPort = new TextBox[nExpectByteNum];
            m_byCntClr = new byte[nExpectByteNum];
            CreateUI();
        }

        /// <summary>
        /// Any nonzero inverse value checks the box. An edge value of 0 selects Falling and any
        /// other value selects Rising.
        /// </summary>
        public void RefreshSetting(byte i_byChTotal, ushort i_wFilterWidth, uint i_dwDIValInverse, uint i_dwCntEdgeTrig)
        {
            m_wFilterWidth = i_wFilterWidth;
            txtFilterWidth.Text = m_wFilterWidth.ToString();
            m_dwDIValInverse = i_dwDIValInverse;
            if (0 == m_dwDIValInverse)
                chbxDIValueInverse.Checked = false;
            else                
                chbxDIValueInverse.Checked = true;

            m_dwCntEdgeTrig = i_dwCntEdgeTrig;
            if (0 == m_dwCntEdgeTrig)
                rdbtnFallingEdge.Checked = true;
            else
                rdbtnRisingEdge.Checked = true;
        }

        /// <summary>
        /// Rows are placed 24 px apart. The Clear button and the group height are reset on every
        /// pass, so they end up just below the last row; two rows give a button at y = 55 and a
        /// group height of 85.
        /// </summary>
        private void CreateUI()
        {
            for (int i = 0; i < ((m_byDIChannel + 7) >> 3); i++)
            {
                labCntClrByte[i] = new Label();
                labCntClrByte[i].Location = new Point(7, 35 + i * 24);
                labCntClrByte[i].AutoSize = true;
                labCntClrByte[i].Text = "Byte" + i.ToString();
                gbxCntClear.Controls.Add(labCntClrByte[i]);

                txtCntClrPort[i] = new TextBox();
                txtCntClrPort[i].Location = new Point(176, 31 + i * 24);
                txtCntClrPort[i].Size = new Size(38, 22);
                txtCntClrPort[i].Tag = i;
                txtCntClrPort[i].Text = "00";
                txtCntClrPort[i].MaxLength = 2;
                txtCntClrPort[i].KeyPress += new KeyPressEventHandler(this.txtCntClrPort_KeyPress);
                txtCntClrPort[i].Leave += new EventHandler(this.txtCntClrPort_Leave);
                gbxCntClear.Controls.Add(txtCntClrPort[i]);

                chbxCntClrBits[i] = new CheckBox[8];

                btnClrCnt.Location = new Point(218, 31 + 24 * i);
                gbxCntClear.Size = new Size(294, 61 + 24 * i);

                for (int j = 0; j < 8; j++)
                {
                    chbxCntClrBits[i][j] = new CheckBox();
                    // Bit 0 is placed rightmost at x = 158 and bit 7 at x = 46, under the "0" and
                    // "7" header labels. This lets the boxes read like the hex digits beside them.
                    chbxCntClrBits[i][j].Location = new Point(158 - j * 16, 35 + i * 24);
                    chbxCntClrBits[i][j].UseVisualStyleBackColor = true;
                    chbxCntClrBits[i][j].Size = new Size(15, 14);
                    // The Tag holds the global channel index, so a handler can recover the row
                    // with Tag >> 3 and the bit with Tag & 7.
                    chbxCntClrBits[i][j].Tag = i * 8 + j;
                    // Boxes past the last channel are disabled and get no handler, so they can
                    // never set a mask bit.
                    if (!(i * 8 + j < m_byDIChannel))
                        chbxCntClrBits[i][j].Enabled = false;
                    else
                        chbxCntClrBits[i][j].CheckedChanged += new EventHandler(ChbxCntClr_CheckedChanged);
                    gbxCntClear.Controls.Add(chbxCntClrBits[i][j]);
                }
            }
        }

        /// <summary>
        /// Commits a row's hex text into m_byCntClr and mirrors its bits onto the check boxes.
        /// </summary>
        private void HandleCntClrTxt_Leave(TextBox txtCntClrPort, CheckBox[] chbxArray)
        {
            // An empty box counts as "00".
            if (txtCntClrPort.Text.Length == 0) txtCntClrPort.Text = "00";
            int nHexTmp = System.Convert.ToInt32(txtCntClrPort.Text, 16);
            m_byCntClr[(int)txtCntClrPort.Tag] = Convert.ToByte(nHexTmp);
            for (int i = 0; i < 8; i++)
            {
                // Bits beyond the channel count are dropped from the mask.
                if (!((int)txtCntClrPort.Tag * 8 + i < m_byDIChannel))
                {
                    // Keeps only the bits below the first missing channel. With 12 channels and
                    // "FF" in row 1, the loop stops at i = 4, so the byte becomes 0xFF & 0x0F =
                    // 0x0F.
                    m_byCntClr[(int)txtCntClrPort.Tag] &= (byte)((1 << i) - 1);
                    break;
                }
                // Switch check event
                chbxArray[i].CheckedChanged -= new EventHandler(ChbxCntClr_CheckedChanged);
                if (((nHexTmp >> i) & 1) == 1)
                    chbxArray[i].Checked = true;
                else
                    chbxArray[i].Checked = false;
                chbxArray[i].CheckedChanged += new EventHandler(ChbxCntClr_CheckedChanged);
            }
        }

        private void txtCntClrPort_Leave(object sender, EventArgs e)
        {
            TextBox txtCntClrPort = (TextBox)sender;
            HandleCntClrTxt_Leave(txtCntClrPort, chbxCntClrBits[(int)txtCntClrPort.Tag]);
        }

        private void txtCntClrPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char chs = e.KeyChar;

            // Suppresses every key except hex digits and backspace. With MaxLength 2, typed input
            // stays within 00 to FF.
            e.Handled = (!Uri.IsHexDigit(chs) && chs != '\b');
            // Enter is not a hex digit, so it is swallowed, but it commits the row just as leaving
            // the box does.
            if (e.KeyChar == '\r')
            {
                TextBox txtCntClrPort = (TextBox)sender;
                HandleCntClrTxt_Leave(txtCntClrPort, chbxCntClrBits[(int)txtCntClrPort.Tag]);
            }
        }

        /// <summary>
        /// Rebuilds the row byte from the stored mask, then sets or clears the toggled bit.
        /// Checking channel 10 in an empty row 1 gives bit 2, so 0x04 is shown as "04".
        /// </summary>
        private void ChbxCntClr_CheckedChanged(object sender, EventArgs e)
        {
            byte byCntClr = 0x00;
            CheckBox chbxCntClrBit = (CheckBox)sender;

            TextBox txtCntClrPort = this.txtCntClrPort[((int)chbxCntClrBit.Tag) >> 3];
            for (int j = 0; j < 8; j++)
            {
                if (!((int)txtCntClrPort.Tag * 8 + j < m_byDIChannel))
                    break;
                if (((m_byCntClr[(int)txtCntClrPort.Tag] >> j) & 1) == 1)
                    byCntClr |= Convert.ToByte(1 << j);
            }

            if (chbxCntClrBit.Checked)
                byCntClr |= (byte)MASK[((int)chbxCntClrBit.Tag) & 7];
            else
                byCntClr &= (byte)~MASK[((int)chbxCntClrBit.Tag) & 7];

            m_byCntClr[(int)txtCntClrPort.Tag] = byCntClr;
            txtCntClrPort.Text = byCntClr.ToString("X02").ToUpper();
        }

        private void btnClrCnt_Click(object sender, EventArgs e)
        {
            // Five or more bytes take the two-word path. Bytes {0x05, 0x80} on the one-word path
            // give 0x05 + (0x80 << 8) = 0x8005; the shifts never overlap, so += acts as OR.
            if (m_byCntClr.Length > 4)
            {
                if (null != CntClrClick64)
                {
                    UInt32 dwCntClrMask_low = 0x00000000, dwCntClrMask_high = 0x00000000;
                    for (int i = 0; i < 4; i++)
                    {
                        dwCntClrMask_low += (Convert.ToUInt32(m_byCntClr[i]) << (i * 8));
                    }
                    for (int i = 4; i < m_byCntClr.Length; i++)
                    {
                        dwCntClrMask_high += (Convert.ToUInt32(m_byCntClr[i]) << ((i - 4) * 8));
                    }
                    CntClrClick64(dwCntClrMask_low, dwCntClrMask_high);
                }
            }
            else
            {
                if(null != CntClrClick)
                {
                    UInt32 dwCntClrMask = 0x00000000;
                    for (int i = 0; i < m_byCntClr.Length; i++)
                    {
                        dwCntClrMask += (Convert.ToUInt32(m_byCntClr[i]) << (i * 8));
                    }
                    CntClrClick(dwCntClrMask);
                }
            }

            //Clear all of check bits
            for (int i = 0; i < m_byDIChannel; i++)
            {
                // The handler is detached here for the same reason as in HandleCntClrTxt_Leave:
                // clearing each box must not trigger a rebuild of the byte.
                chbxCntClrBits[i >> 3][i & 7].CheckedChanged -= new EventHandler(ChbxCntClr_CheckedChanged);
                chbxCntClrBits[i >> 3][i & 7].Checked = false;
                chbxCntClrBits[i >> 3][i & 7].CheckedChanged += new EventHandler(ChbxCntClr_CheckedChanged);
                txtCntClrPort[i >> 3].Text = "00";
                m_byCntClr[i >> 3] = 0x00;
            }
        }
        
        private void btnSetDFWidth_Click(object sender, EventArgs e)
        {
            // Text that is empty, not a number or above 65535 sends nothing.
            ushort wFilterWidth;
            // TryParse into ushort also rejects negative numbers.
            if (null != SetDigitalFilterWidthClick && ushort.TryParse(txtFilterWidth.Text, out wFilterWidth))
                SetDigitalFilterWidthClick(wFilterWidth);
        }

        private void btnSetDIInverse_Click(object sender, EventArgs e)
        {
            if (null != SetDIValueInvClick)
            {
                // The checkbox state is sent as 1 or 0, whatever value RefreshSetting last
                // received.
                if (chbxDIValueInverse.Checked)
                    SetDIValueInvClick(0x01);
                else
                    SetDIValueInvClick(0x00);
            }
            Console.WriteLine("DI setting Height:" + this.Height.ToString());
            Console.WriteLine("DI setting width:" + this.Width.ToString());
        }

        private void btnSetCntEdgeTrig_Click(object sender, EventArgs e)
        {
            
            if (null != SetCntEdgeTrigClick)
            {
                // Rising is sent only when it alone is selected. If neither button is checked, as
                // before any RefreshSetting call, the value sent is 0.
                if (rdbtnRisingEdge.Checked == true && rdbtnFallingEdge.Checked != true)
                    SetCntEdgeTrigClick(0x01);
                else
                    SetCntEdgeTrigClick(0x00);
            }
        }

        /// <summary>
        /// Releases the designer component container, if one exists, before the base control
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks four 294×61 groups at y = 3, 67, 131 and 195. CreateUI later resizes the last of
        /// them (counter clear) to fit its rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDigitalFilterWidth = new GroupBox();
            this.labx100us = new Label();
            this.labDFWidth = new Label();
            this.txtFilterWidth = new TextBox();
            this.btnSetDFWidth = new Button();
            this.gbxDIValueInverse = new GroupBox();
            this.chbxDIValueInverse = new CheckBox();
            this.btnSetDIInverse = new Button();
            this.gbxDICntEdgeTrig = new GroupBox();
            this.labEdgeTrig = new Label();
            this.rdbtnRisingEdge = new RadioButton();
            this.rdbtnFallingEdge = new RadioButton();
            this.btnSetCntEdgeTrig = new Button();
            this.gbxCntClear = new GroupBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.btnClrCnt = new Button();
            this.gbxDigitalFilterWidth.SuspendLayout();
            this.gbxDIValueInverse.SuspendLayout();
            this.gbxDICntEdgeTrig.SuspendLayout();
            this.gbxCntClear.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDigitalFilterWidth
            // 
            this.gbxDigitalFilterWidth.Controls.Add(this.labx100us);
            this.gbxDigitalFilterWidth.Controls.Add(this.labDFWidth);
            this.gbxDigitalFilterWidth.Controls.Add(this.txtFilterWidth);
            this.gbxDigitalFilterWidth.Controls.Add(this.btnSetDFWidth);
            this.gbxDigitalFilterWidth.Location = new Point(3, 3);
            this.gbxDigitalFilterWidth.Name = "gbxDigitalFilterWidth";
            this.gbxDigitalFilterWidth.Size = new Size(294, 61);
            this.gbxDigitalFilterWidth.TabIndex = 115;
            this.gbxDigitalFilterWidth.TabStop = false;
            this.gbxDigitalFilterWidth.Text = "Digital Filter Width";
            // 
            // labx100us
            // 
            this.labx100us.AutoSize = true;
            this.labx100us.Location = new Point(166, 30);
            this.labx100us.Name = "labx100us";
            this.labx100us.Size = new Size(45, 12);
            this.labx100us.TabIndex = 8;
            this.labx100us.Text = "x 100 us";
            // 
            // labDFWidth
            // 
            this.labDFWidth.AutoSize = true;
            this.labDFWidth.Location = new Point(12, 30);
            this.labDFWidth.Name = "labDFWidth";
            this.labDFWidth.Size = new Size(34, 12);
            this.labDFWidth.TabIndex = 8;
            this.labDFWidth.Text = "Width";
            // 
            // txtFilterWidth
            // 
            this.txtFilterWidth.Location = new Point(60, 25);
            this.txtFilterWidth.Name = "txtFilterWidth";
            this.txtFilterWidth.Size = new Size(100, 22);
            this.txtFilterWidth.TabIndex = 7;
            // 
            // btnSetDFWidth
            // 
            this.btnSetDFWidth.Location = new Point(216, 24);
            this.btnSetDFWidth.Name = "btnSetDFWidth";
            this.btnSetDFWidth.Size = new Size(70, 23);
            this.btnSetDFWidth.TabIndex = 6;
            this.btnSetDFWidth.Text = "Save";
            this.btnSetDFWidth.UseVisualStyleBackColor = true;
            this.btnSetDFWidth.Click += new EventHandler(this.btnSetDFWidth_Click);
            // 
            // gbxDIValueInverse
            // 
            this.gbxDIValueInverse.Controls.Add(this.chbxDIValueInverse);
            this.gbxDIValueInverse.Controls.Add(this.btnSetDIInverse);
            this.gbxDIValueInverse.Location = new Point(3, 67);
            this.gbxDIValueInverse.Name = "gbxDIValueInverse";
            this.gbxDIValueInverse.Size = new Size(294, 61);
            this.gbxDIValueInverse.TabIndex = 116;
            this.gbxDIValueInverse.TabStop = false;
            this.gbxDIValueInverse.Text = "DI Value Inverse";
            // 
            // chbxDIValueInverse
            // 
            this.chbxDIValueInverse.AutoSize = true;
            this.chbxDIValueInverse.Location = new Point(14, 28);
            this.chbxDIValueInverse.Name = "chbxDIValueInverse";
            this.chbxDIValueInverse.Size = new Size(58, 16);
            this.chbxDIValueInverse.TabIndex = 9;
            this.chbxDIValueInverse.Text = "Inverse";
            this.chbxDIValueInverse.UseVisualStyleBackColor = true;
            // 
            // btnSetDIInverse
            // 
            this.btnSetDIInverse.Location = new Point(216, 24);
            this.btnSetDIInverse.Name = "btnSetDIInverse";
            this.btnSetDIInverse.Size = new Size(70, 23);
            this.btnSetDIInverse.TabIndex = 6;
            this.btnSetDIInverse.Text = "Save";
            this.btnSetDIInverse.UseVisualStyleBackColor = true;
            this.btnSetDIInverse.Click += new EventHandler(this.btnSetDIInverse_Click);
            // 
            // gbxDICntEdgeTrig
            // 
            this.gbxDICntEdgeTrig.Controls.Add(this.labEdgeTrig);
            this.gbxDICntEdgeTrig.Controls.Add(this.rdbtnRisingEdge);
            this.gbxDICntEdgeTrig.Controls.Add(this.rdbtnFallingEdge);
            this.gbxDICntEdgeTrig.Controls.Add(this.btnSetCntEdgeTrig);
            this.gbxDICntEdgeTrig.Location = new Point(3, 131);
            this.gbxDICntEdgeTrig.Name = "gbxDICntEdgeTrig";
            this.gbxDICntEdgeTrig.Size = new Size(294, 61);
            this.gbxDICntEdgeTrig.TabIndex = 117;
            this.gbxDICntEdgeTrig.TabStop = false;
            this.gbxDICntEdgeTrig.Text = "DI Counter Edge Trigger";
            // 
            // labEdgeTrig
            // 
            this.labEdgeTrig.AutoSize = true;
            this.labEdgeTrig.Location = new Point(12, 29);
            this.labEdgeTrig.Name = "labEdgeTrig";
            this.labEdgeTrig.Size = new Size(67, 12);
            this.labEdgeTrig.TabIndex = 9;
            this.labEdgeTrig.Text = "Edge Trigger";
            // 
            // rdbtnRisingEdge
            // 
            this.rdbtnRisingEdge.AutoSize = true;
            this.rdbtnRisingEdge.Location = new Point(151, 28);
            this.rdbtnRisingEdge.Name = "rdbtnRisingEdge";
            this.rdbtnRisingEdge.Size = new Size(53, 16);
            this.rdbtnRisingEdge.TabIndex = 7;
            this.rdbtnRisingEdge.TabStop = true;
            this.rdbtnRisingEdge.Text = "Rising";
            this.rdbtnRisingEdge.UseVisualStyleBackColor = true;
            // 
            // rdbtnFallingEdge
            // 
            this.rdbtnFallingEdge.AutoSize = true;
            this.rdbtnFallingEdge.Location = new Point(93, 28);
            this.rdbtnFallingEdge.Name = "rdbtnFallingEdge";
            this.rdbtnFallingEdge.Size = new Size(55, 16);
            this.rdbtnFallingEdge.TabIndex = 7;
            this.rdbtnFallingEdge.TabStop = true;
            this.rdbtnFallingEdge.Text = "Falling";
            this.rdbtnFallingEdge.UseVisualStyleBackColor = true;
            // 
            // btnSetCntEdgeTrig
            // 
            this.btnSetCntEdgeTrig.Location = new Point(216, 24);
            this.btnSetCntEdgeTrig.Name = "btnSetCntEdgeTrig";
            this.btnSetCntEdgeTrig.Size = new Size(70, 23);
            this.btnSetCntEdgeTrig.TabIndex = 6;
            this.btnSetCntEdgeTrig.Text = "Save";
            this.btnSetCntEdgeTrig.UseVisualStyleBackColor = true;
            this.btnSetCntEdgeTrig.Click += new EventHandler(this.btnSetCntEdgeTrig_Click);
            // 
            // gbxCntClear
            // 
            this.gbxCntClear.Controls.Add(this.label6);
            this.gbxCntClear.Controls.Add(this.label4);
            this.gbxCntClear.Controls.Add(this.label5);
            this.gbxCntClear.Controls.Add(this.btnClrCnt);
            this.gbxCntClear.Location = new Point(3, 195);
            this.gbxCntClear.Name = "gbxCntClear";
            this.gbxCntClear.Size = new Size(294, 61);
            this.gbxCntClear.TabIndex = 119;
            this.gbxCntClear.TabStop = false;
            this.gbxCntClear.Text = "DI Counter Clear";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(182, 18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(28, 12);
            this.label6.TabIndex = 107;
            this.label6.Text = "HEX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(48, 18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(11, 12);
            this.label4.TabIndex = 104;
            this.label4.Text = "7";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(160, 18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 103;
            this.label5.Text = "0";
            // 
            // btnClrCnt
            // 
            this.btnClrCnt.Location = new Point(218, 30);
            this.btnClrCnt.Name = "btnClrCnt";
            this.btnClrCnt.Size = new Size(70, 23);
            this.btnClrCnt.TabIndex = 6;
            this.btnClrCnt.Text = "Clear";
            this.btnClrCnt.UseVisualStyleBackColor = true;
            this.btnClrCnt.Click += new EventHandler(this.btnClrCnt_Click);
            // 
            // DISettingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbxCntClear);
            this.Controls.Add(this.gbxDICntEdgeTrig);
            this.Controls.Add(this.gbxDIValueInverse);
            this.Controls.Add(this.gbxDigitalFilterWidth);
            this.Name = "DISettingControl";
            this.Size = new Size(300, 410);
            this.gbxDigitalFilterWidth.ResumeLayout(false);
            this.gbxDigitalFilterWidth.PerformLayout();
            this.gbxDIValueInverse.ResumeLayout(false);
            this.gbxDIValueInverse.PerformLayout();
            this.gbxDICntEdgeTrig.ResumeLayout(false);
            this.gbxDICntEdgeTrig.PerformLayout();
            this.gbxCntClear.ResumeLayout(false);
            this.gbxCntClear.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
