/*
 * A WinForms user control for editing three bit settings, one bit per output channel, plus a
 * single inverse flag; each is handed to the host through an event when its Save button is
 * clicked. The constructor sizes the arrays from the channel count. CreateUI then adds rows to
 * each of three group boxes, one row per eight channels, each row holding a label, a two-digit hex
 * box and eight checkboxes, and stacks the boxes to fit. Within a row the hex box and the
 * checkboxes stay in step both ways: leaving the box or pressing Enter parses it into the
 * checkboxes and stored state, and ticking a checkbox rewrites the box. RefreshSetting loads host
 * values through those same hex-box handlers. Power-on state is held as one entry per channel,
 * while safety enable and safety value are held packed eight channels per byte.
 */
using System;        
using System.ComponentModel;        
using System.Drawing;        
using System.Windows.Forms;        
namespace ControlComponent
{
    /// <summary>
    /// Each hex box carries its row index in Tag, and each checkbox carries its channel number
    /// (row*8 + bit) in Tag; every handler finds its row, bit and storage slot from these Tags, so
    /// a control added to a row needs the same Tag scheme.
    /// </summary>
    public class DOSettingControl : UserControl
    {
        private GroupBox gbxPwrOnSetting;
        private Button btnSetPwrOn;

        private Label label4;
        private Label label5;

        private Label label6;

        private Label[] labPwrOnByte;
        /// <summary>
        /// Indexed [row][bit]. Bit 0 is the rightmost box on screen because CreateUI places bit n
        /// at x = 158 - 16n, under the "0" header at x 160, and bit 7 lands at x 46 under the "7"
        /// header.
        /// </summary>
        private CheckBox[][] chbxPwrOnBits;
        /// <summary>
        /// One hex box per row; its Tag is the row index used to reach the row's checkboxes and
        /// stored entries.
        /// </summary>
        private TextBox[] txtPwrOnPort;
        /// <summary>
        /// Channel count; checkboxes at or past it are disabled, and the hex-box and checkbox
        /// handlers stop or mask at this boundary.
        /// </summary>
        private byte m_byDOChannel;
        /// <summary>
        /// One entry per channel holding 0 or 1, unlike the safety arrays, which pack eight
        /// channels per byte; this unpacked array is what SetPwrOnClick hands out.
        /// </summary>
        private byte[] m_byPwrOnSetting;        

        private GroupBox gbxSafetyEnable;
        private Label label8;
        private Label label10;
        private Label label11;
        private Button btnSetSafetyEnable;
        private Label[] labSafetyEnableByte;
        private CheckBox[][] chbxSafetyEnableBits;
        private TextBox[] txtSafetyEnablePort;

        /// <summary>
        /// Bit n of entry k is channel k*8 + n; the hex-box and checkbox handlers both leave bits
        /// past the last channel clear.
        /// </summary>
        private byte[] m_bySafetyEnable;

        public delegate void EventHandler_SetPwrOnClick(byte[] byPwrOnSetting);
        public event EventHandler_SetPwrOnClick SetPwrOnClick;
        public delegate void EventHandler_SetSafetyEnableClick(byte[] bySafetyEnableSetting);
        public event EventHandler_SetSafetyEnableClick SetSafetyEnableClick;

        /// <summary>
        /// MASK[n] equals 1 &lt;&lt; n; the checkbox handlers index it with Tag &amp; 0x07, the bit
        /// position within the row.
        /// </summary>
        readonly int[] MASK = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };

        private IContainer components = null;

        private GroupBox gbxSafetyValue;
        private Label label12;
        private Label label13;
        private Label label14;
        private Button btnSetSafetyValue;
        private Label[] labSafetyValueByte;
        private CheckBox[][] chbxSafetyValueBits;
        private TextBox[] txtSafetyValuePort;

        /// <summary>
        /// Packed the same way as m_bySafetyEnable.
        /// </summary>
        private byte[] m_bySafetyValue;

        public delegate void EventHandler_SetSafetyValueClick(byte[] bySafetyValueSetting);
        public event EventHandler_SetSafetyValueClick SetSafetyValueClick;

        private GroupBox gbxDOOutputInverse;
        private CheckBox chbxDOOutputInverse;
        private Button btnSetDOInverse;

        private uint m_dwDOOutInverse;

        public delegate void EventHandler_SetDOOutputInverseClick(uint dwDOOutputInv);
        /// <summary>
        /// Receives 1 when Inverse is ticked and 0 otherwise.
        /// </summary>
        public event EventHandler_SetDOOutputInverseClick SetDOOutInvClick;

        /// <summary>
        /// InitializeComponent must run first because CreateUI adds rows to the group boxes and
        /// moves the buttons it creates, and the arrays must be sized before CreateUI fills them.
        /// </summary>
        public DOSettingControl(byte i_byDOChannel)
        {
            InitializeComponent();

            m_byDOChannel = i_byDOChannel;

            // Rounds the channel count up to whole rows: 12 channels give (12 + 7) >> 3 = 2 rows,
            // 8 give 1 row, and 0 give none.
            int nByteCnt = (m_byDOChannel + 7) >> 3;

            chbxPwrOnBits = new CheckBox[nByteCnt][];
            labPwrOnByte = new Label[nByteCnt];
            txtPwrOnPort = new TextBox[nByteCnt];

            // Sized per channel rather than per row, matching the one-entry-per-channel layout of
            // power-on state.
            m_byPwrOnSetting = new byte[m_byDOChannel];

            chbxSafetyEnableBits = new CheckBox[nByteCnt][];
            labSafetyEnableByte = new Label[nByteCnt];
            txtSafetyEnablePort = new TextBox[nByteCnt];

            m_bySafetyEnable = new byte[nByteCnt];

            chbxSafetyValueBits = new CheckBox[nByteCnt][];
            labSafetyValueByte = new Label[nByteCnt];
            txtSafetyValuePort = new TextBox[nByteCnt];

            m_bySafetyValue = new byte[nByteCnt];

            CreateUI();
        }

        /// <summary>
        /// i_byPwrOn is read as one entry per channel, and only 1 counts as on, while the safety
        /// arrays are read as one packed byte per row; i_byChTotal sets how many rows and channels
        /// are read. Each row's hex box is written first and then run through its Leave handler,
        /// which ticks the checkboxes and sets the stored state.
        /// </summary>
        public void RefreshSetting(byte i_byChTotal, byte[] i_byPwrOn, byte[] i_bySafetyEnable, byte[] i_bySafetyValue, uint i_dwDOOutInverse)
        {
            int nByteCnt = (i_byChTotal + 7) >> 3;

            // Scratch buffer in which the per-channel power-on entries are packed into row bytes
            // for display.
            byte[] _byPwrOn = new byte[nByteCnt];                   

            m_dwDOOutInverse = i_dwDOOutInverse;
            // Any nonzero inverse value ticks the box.
            if (m_dwDOOutInverse == 0)
                chbxDOOutputInverse.Checked = false;
            else
                chbxDOOutputInverse.Checked = true;
               
            for (int nByte = 0; nByte < nByteCnt; nByte++)
            {
                m_bySafetyEnable[nByte] = i_bySafetyEnable[nByte];
                txtSafetyEnablePort[nByte].Text = m_bySafetyEnable[nByte].ToString("X02").ToUpper();
                HandleSafetyEnableTxt_Leave(txtSafetyEnablePort[nByte], chbxSafetyEnableBits[nByte]);

                m_bySafetyValue[nByte] = i_bySafetyValue[nByte];
                txtSafetyValuePort[nByte].Text = m_bySafetyValue[nByte].ToString("X02").ToUpper();
                HandleSafetyValueTxt_Leave(txtSafetyValuePort[nByte], chbxSafetyValueBits[nByte]);

                for (int nBit = 0; nBit < 8; nBit++)
                {
                    // Stops at the last channel so a partial final row leaves its upper bits
                    // clear; with 12 channels, row 1 reads only channels 8 to 11.
                    if ((nByte * 8 + nBit) >= i_byChTotal)
                    {
                        break;
                    }
                    m_byPwrOnSetting[nByte * 8 + nBit] = i_byPwrOn[nByte * 8 + nBit];

                    // Entries {1,0,1,0,0,0,0,0} pack to 0x05, and the box then shows "05".
                    if (m_byPwrOnSetting[nByte * 8 + nBit] == 1)
                        _byPwrOn[nByte] |= Convert.ToByte(1 << nBit);
                }
                // Going through the Leave handler parses the text back and ticks the checkboxes
                // with their CheckedChanged detached.
                txtPwrOnPort[nByte].Text = _byPwrOn[nByte].ToString("X02").ToUpper();
                HandlePwrOnTxt_Leave(txtPwrOnPort[nByte], chbxPwrOnBits[nByte]);
            }
        }

        /// <summary>
        /// Each pass moves the Save buttons and resizes and restacks the group boxes, so only the
        /// positions set for the last row remain. Rows are 24 px apart, and each box ends up 61 +
        /// 24*(rows - 1) px tall. With 2 rows the boxes start at y 3, 94, 185 and 276, with a 6 px
        /// gap between them. With zero channels the loop never runs and the designer layout stays.
        /// </summary>
        void CreateUI()
        {
            for (int nByte = 0; nByte < (m_byDOChannel + 7) >> 3; nByte++)
            {
                labPwrOnByte[nByte] = new Label();
                labPwrOnByte[nByte].Location = new Point(7, 35 + nByte * 24);
                labPwrOnByte[nByte].AutoSize = true;
                labPwrOnByte[nByte].Text = "Byte" + nByte.ToString();
                gbxPwrOnSetting.Controls.Add(labPwrOnByte[nByte]);

                txtPwrOnPort[nByte] = new TextBox();
                txtPwrOnPort[nByte].Location = new Point(176, 31 + nByte * 24);
                txtPwrOnPort[nByte].Size = new Size(38, 22);
                // The Leave and KeyPress handlers cast this Tag to int to find the row's
                // checkboxes.
                txtPwrOnPort[nByte].Tag = nByte;
                txtPwrOnPort[nByte].Text = "00";
                // Two hex digits cover one byte, 00 to FF.
                txtPwrOnPort[nByte].MaxLength = 2;
                txtPwrOnPort[nByte].KeyPress += txtPwrOnPort_KeyPress;
                txtPwrOnPort[nByte].Leave += txtPwrOnPort_Leave;
                gbxPwrOnSetting.Controls.Add(txtPwrOnPort[nByte]);

                chbxPwrOnBits[nByte] = new CheckBox[8];

                // Keeps the Save button level with the last row.
                btnSetPwrOn.Location = new Point(218, 31 + 24 * nByte);

                // The next line places Safety Enable at 70 + 24*row, 6 px below this box's bottom
                // edge at 3 + 61 + 24*row.
                gbxPwrOnSetting.Size = new Size(294, 61 + 24 * nByte);
                //--------------------------------------------------------------------------
                gbxSafetyEnable.Location = new Point(3, 70 + 24 * nByte);

                labSafetyEnableByte[nByte] = new Label();
                labSafetyEnableByte[nByte].Location = new Point(7, 35 + nByte * 24);
                labSafetyEnableByte[nByte].AutoSize = true;
                labSafetyEnableByte[nByte].Text = "Byte" + nByte.ToString();
                gbxSafetyEnable.Controls.Add(labSafetyEnableByte[nByte]);

                txtSafetyEnablePort[nByte] = new TextBox();
                txtSafetyEnablePort[nByte].Location = new Point(176, 31 + nByte * 24);
                txtSafetyEnablePort[nByte].Size = new Size(38, 22);
                txtSafetyEnablePort[nByte].Tag = nByte;
                txtSafetyEnablePort[nByte].Text = "00";
                txtSafetyEnablePort[nByte].MaxLength = 2;
                txtSafetyEnablePort[nByte].KeyPress += txtSafetyEnablePort_KeyPress;
                txtSafetyEnablePort[nByte].Leave += txtSafetyEnablePort_Leave;
                gbxSafetyEnable.Controls.Add(txtSafetyEnablePort[nByte]);

                chbxSafetyEnableBits[nByte] = new CheckBox[8];
                                
                btnSetSafetyEnable.Location = new Point(218, 31 + 24 * nByte);

                // The Safety Value box is next moved down by two row heights per row, because both
                // boxes above it grow.
                gbxSafetyEnable.Size = new Size(294, 61 + 24 * nByte);
                // ----------------------------------------------------
                gbxSafetyValue.Location = new Point(3, 137 + 24 * nByte * 2);

                labSafetyValueByte[nByte] = new Label();
                labSafetyValueByte[nByte].Location = new Point(7, 35 + nByte * 24);
                labSafetyValueByte[nByte].AutoSize = true;
                labSafetyValueByte[nByte].Text = "Byte" + nByte.ToString();
                gbxSafetyValue.Controls.Add(labSafetyValueByte[nByte]);

                txtSafetyValuePort[nByte] = new TextBox();
                txtSafetyValuePort[nByte].Location = new Point(176, 31 + nByte * 24);
                txtSafetyValuePort[nByte].Size = new Size(38, 22);
                txtSafetyValuePort[nByte].Tag = nByte;
                txtSafetyValuePort[nByte].Text = "00";
                txtSafetyValuePort[nByte].MaxLength = 2;
                txtSafetyValuePort[nByte].KeyPress += txtSafetyValuePort_KeyPress;
                txtSafetyValuePort[nByte].Leave += txtSafetyValuePort_Leave;
                gbxSafetyValue.Controls.Add(txtSafetyValuePort[nByte]);

                chbxSafetyValueBits[nByte] = new CheckBox[8];

                btnSetSafetyValue.Location = new Point(218, 31 + 24 * nByte);

                // The Inverse box is next moved down by three row heights per row, one for each
                // growing box above it.
                gbxSafetyValue.Size = new Size(294, 61 + 24 * nByte);
                //-------------------------------------------------------

                gbxDOOutputInverse.Location = new Point(3, 204 + 24 * nByte * 3);

                for (int nBit = 0; nBit < 8; nBit++)
                {
                    chbxPwrOnBits[nByte][nBit] = new CheckBox();
                    chbxPwrOnBits[nByte][nBit].Location =
                        new Point(158 - nBit * 16, 35 + nByte * 24);
                    chbxPwrOnBits[nByte][nBit].UseVisualStyleBackColor = true;
                    chbxPwrOnBits[nByte][nBit].Size = new Size(15, 14);
                    // The CheckedChanged handlers split this channel number into row (Tag >> 3)
                    // and bit (Tag & 0x07); for example, channel 11 is row 1, bit 3.
                    chbxPwrOnBits[nByte][nBit].Tag = nByte * 8 + nBit;

                    // Checkboxes past the last channel are shown but disabled and get no
                    // CheckedChanged handler, and the hex-box handlers stop before reaching them.
                    if ((nByte * 8 + nBit) >= m_byDOChannel)
                        chbxPwrOnBits[nByte][nBit].Enabled = false;
                    else
                        chbxPwrOnBits[nByte][nBit].CheckedChanged += ChbxPwrOn_CheckedChanged;
                    gbxPwrOnSetting.Controls.Add(chbxPwrOnBits[nByte][nBit]);
                    //Safety enable
                    chbxSafetyEnableBits[nByte][nBit] = new CheckBox();
                    chbxSafetyEnableBits[nByte][nBit].Location =
                        new Point(158 - nBit * 16, 35 + nByte * 24);
                    chbxSafetyEnableBits[nByte][nBit].UseVisualStyleBackColor = true;
                    chbxSafetyEnableBits[nByte][nBit].Size = new Size(15, 14);
                    chbxSafetyEnableBits[nByte][nBit].Tag = nByte * 8 + nBit;

                    if ((nByte * 8 + nBit) >= m_byDOChannel)
                        chbxSafetyEnableBits[nByte][nBit].Enabled = false;
                    else
                        chbxSafetyEnableBits[nByte][nBit].CheckedChanged += ChbxSafetyEnable_CheckedChanged;
                    gbxSafetyEnable.Controls.Add(chbxSafetyEnableBits[nByte][nBit]);
                    //---------------------------------------------------
                    //Safety value
                    chbxSafetyValueBits[nByte][nBit] = new CheckBox();
                    chbxSafetyValueBits[nByte][nBit].Location =
                        new Point(158 - nBit * 16, 35 + nByte * 24);
                    chbxSafetyValueBits[nByte][nBit].UseVisualStyleBackColor = true;
                    chbxSafetyValueBits[nByte][nBit].Size = new Size(15, 14);
                    chbxSafetyValueBits[nByte][nBit].Tag = nByte * 8 + nBit;

                    if ((nByte * 8 + nBit) >= m_byDOChannel)
                        chbxSafetyValueBits[nByte][nBit].Enabled = false;
                    else
                        chbxSafetyValueBits[nByte][nBit].CheckedChanged += ChbxSafetyValue_CheckedChanged;
                    gbxSafetyValue.Controls.Add(chbxSafetyValueBits[nByte][nBit]);
                    //---------------------------------------------------------
                }
            }
        }

        /// <summary>
        /// Parses the hex box and pushes each bit into its checkbox and into m_byPwrOnSetting. An
        /// empty box counts as "00". The method returns at the first bit with no channel.
        /// </summary>
        private void HandlePwrOnTxt_Leave(TextBox txtPwrOnPort, CheckBox[] chbxArray)
        {
            if (txtPwrOnPort.Text.Length == 0) txtPwrOnPort.Text = "00";
            // Base-16 parsing reads a single digit such as "A" as 0x0A and "3C" as 60.
            int nHexTmp = Convert.ToInt32(txtPwrOnPort.Text, 16);

            for (int nBit = 0; nBit < 8; nBit++)
            {
                if (((int)txtPwrOnPort.Tag * 8 + nBit) >= m_byDOChannel)
                    return;

                // The handler is detached while Checked is set. Otherwise each change would run
                // ChbxPwrOn_CheckedChanged, which rebuilds the text from m_byPwrOnSetting before
                // the later bits are stored, and could leave the box showing a mix of old and new
                // bits.
                chbxArray[nBit].CheckedChanged -= ChbxPwrOn_CheckedChanged;
                if (((nHexTmp >> nBit) & 0x01) == 0x01)
                {
                    chbxArray[nBit].Checked = true;
                    // The slot is row*8 + bit, so row 1, bit 3 is entry 11.
                    m_byPwrOnSetting[(int)txtPwrOnPort.Tag * 8 + nBit] = 1;
                }
                else
                {
                    chbxArray[nBit].Checked = false;
                    m_byPwrOnSetting[(int)txtPwrOnPort.Tag * 8 + nBit] = 0;
                }
                chbxArray[nBit].CheckedChanged += ChbxPwrOn_CheckedChanged;
            }
        }

        /// <summary>
        /// Typed text only reaches the checkboxes and stored state here or when Enter is pressed.
        /// </summary>
        private void txtPwrOnPort_Leave(object sender, EventArgs e)
        {
            TextBox txtPort = (TextBox)sender;

            HandlePwrOnTxt_Leave(txtPort, chbxPwrOnBits[(int)txtPort.Tag]);
        }

        private void txtPwrOnPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char nAsicCode = e.KeyChar;
            // Allows hex digits and backspace; every other key is swallowed. Enter is swallowed
            // too, but it still applies the value through the branch below.
            e.Handled = !(Uri.IsHexDigit(nAsicCode) || nAsicCode == 8);
            if (e.KeyChar == '\r')
            {
                TextBox txtPort = (TextBox)sender;
                HandlePwrOnTxt_Leave(txtPort, chbxPwrOnBits[(int)txtPort.Tag]);
            }
        }

        /// <summary>
        /// Rebuilds the row byte from the stored per-channel entries, applies the clicked bit on
        /// top, stores that bit and rewrites the text. Example: row 0 holds 0x05 and the bit-1 box
        /// is ticked, so 0x05 | MASK[1] gives 0x07 and the box shows "07".
        /// </summary>
        private void ChbxPwrOn_CheckedChanged(object sender, EventArgs e)
        {
            byte byPortTmp = 0;
            CheckBox checkbox = (CheckBox)sender;
            TextBox txtPort = txtPwrOnPort[(int)checkbox.Tag >> 3];

            for (int nBit = 0; nBit < 8; nBit++)
            {
                // Stops at the last channel so the bits of missing channels stay 0 in the text.
                if (((int)txtPort.Tag * 8 + nBit) >= m_byDOChannel)
                {
                    break;
                }
                if (m_byPwrOnSetting[(int)txtPort.Tag * 8 + nBit] == 1)
                    byPortTmp |= Convert.ToByte(1 << nBit);
            }

            if (checkbox.Checked)
            {
                byPortTmp |= (byte)MASK[(int)checkbox.Tag & 0x07];
                m_byPwrOnSetting[(int)txtPort.Tag * 8 + ((int)checkbox.Tag & 0x07)] = 1;
            }
            else
            {
                // ~MASK[n] clears only that bit: 0x07 & ~0x02 = 0x05.
                byPortTmp &= (byte)~MASK[(int)checkbox.Tag & 0x07];                
                m_byPwrOnSetting[(int)txtPort.Tag * 8 + ((int)checkbox.Tag & 0x07)] = 0;
            }
                 
            txtPort.Text = byPortTmp.ToString("X02").ToUpper();
        }

        /// <summary>
        /// Hands over the control's own m_byPwrOnSetting array, not a copy.
        /// </summary>
        private void btnSetPwrOn_Click(object sender, EventArgs e)
        {
            if (SetPwrOnClick != null)
                SetPwrOnClick(m_byPwrOnSetting);
        }

        /// <summary>
        /// Parses the row's hex box into m_bySafetyEnable and ticks the checkboxes to match.
        /// CheckedChanged is detached while each box is set, for the same reason as in the power-on
        /// handler.
        /// </summary>
        private void HandleSafetyEnableTxt_Leave(TextBox txtSafetyEnablePort, CheckBox[] chbxArray)
        {
            if (txtSafetyEnablePort.Text.Length == 0) txtSafetyEnablePort.Text = "00";
            int nHexTmp = Convert.ToInt32(txtSafetyEnablePort.Text, 16);
            // Stores the whole parsed byte before the channel check, then drops the bits above
            // the last channel, as the checkboxes do.
            m_bySafetyEnable[(int)txtSafetyEnablePort.Tag] = Convert.ToByte(nHexTmp);
            for (int nBit = 0; nBit < 8; nBit++)
            {
                if (((int)txtSafetyEnablePort.Tag * 8 + nBit) >= m_byDOChannel)
                {
                    // (1 << nBit) - 1 keeps only the bits below the first missing channel. With 12
                    // channels, row 1 stops at bit 4, so the mask is 0x0F and typing "3A" stores
                    // 0x0A.
                    m_bySafetyEnable[(int)txtSafetyEnablePort.Tag] &= (byte)((1 << nBit) - 1);
                    return;
                }

                chbxArray[nBit].CheckedChanged -= ChbxSafetyEnable_CheckedChanged;
                if (((nHexTmp >> nBit) & 0x01) == 1)
                    chbxArray[nBit].Checked = true;
                else
                    chbxArray[nBit].Checked = false;
                chbxArray[nBit].CheckedChanged += ChbxSafetyEnable_CheckedChanged;
            }
        }

        private void txtSafetyEnablePort_Leave(object sender, EventArgs e)
        {
            TextBox txtPort = (TextBox)sender;
            HandleSafetyEnableTxt_Leave(txtPort, chbxSafetyEnableBits[(int)txtPort.Tag]);
        }

        private void txtSafetyEnablePort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char nAsicCode = e.KeyChar;
            e.Handled = !(Uri.IsHexDigit(nAsicCode) || nAsicCode == 8);
            // Enter applies the value at once, without leaving the box.
            if (e.KeyChar == '\r')
            {
                TextBox txtPort = (TextBox)sender;
                HandleSafetyEnableTxt_Leave(txtPort, chbxSafetyEnableBits[(int)txtPort.Tag]);
            }
        }

        /// <summary>
        /// Unlike the power-on handler, this rebuilds the row from the packed byte
        /// m_bySafetyEnable[row] and writes the whole result back, so the clicked bit and its
        /// neighbours stay in one stored byte.
        /// </summary>
        private void ChbxSafetyEnable_CheckedChanged(object sender, EventArgs e)
        {
            byte byPortTmp = 0;
            CheckBox checkbox = (CheckBox)sender;
            TextBox txtPort = txtSafetyEnablePort[(int)checkbox.Tag >> 3];

            for (int nBit = 0; nBit < 8; nBit++)
            {
                if (((int)txtPort.Tag * 8 + nBit) >= m_byDOChannel)
                {
                    break;
                }

                // Copies only the bits of real channels: a stored 0x0A in row 1 with 12 channels
                // copies bits 0 to 3 and gives 0x0A.
                if (((m_bySafetyEnable[(int)txtPort.Tag] >> nBit) & 0x01) == 1)
                    byPortTmp |= Convert.ToByte(1 << nBit);
            }

            if (checkbox.Checked)
                byPortTmp |= (byte)MASK[(int)checkbox.Tag & 0x07];
            else
                byPortTmp &= (byte)~MASK[(int)checkbox.Tag & 0x07];

            // Setting Text raises no Leave, so the box is not parsed again; the stored byte and
            // the text are both set from byPortTmp here.
            m_bySafetyEnable[(int)txtPort.Tag] = byPortTmp;
            txtPort.Text = byPortTmp.ToString("X02").ToUpper();
        }

        /// <summary>
        /// Hands over the live packed array, one byte per row.
        /// </summary>
        private void btnSetSafetyEnable_Click(object sender, EventArgs e)
        {
            if (SetSafetyEnableClick != null)
                SetSafetyEnableClick(m_bySafetyEnable);
        }

        /// <summary>
        /// Same as the safety-enable handler, but for safety values. Bits past the last channel
        /// are dropped from the stored byte.
        /// </summary>
        private void HandleSafetyValueTxt_Leave(TextBox txtSafetyValuePort, CheckBox[] chbxArray)
        {
            if (txtSafetyValuePort.Text.Length == 0) txtSafetyValuePort.Text = "00";
            int nHexTmp = Convert.ToInt32(txtSafetyValuePort.Text, 16);
            // The whole byte is stored first, and the return below trims it at the first missing
            // channel; a full row of eight channels keeps all eight bits.
            m_bySafetyValue[(int)txtSafetyValuePort.Tag] = Convert.ToByte(nHexTmp);
            for (int nBit = 0; nBit < 8; nBit++)
            {
                if (((int)txtSafetyValuePort.Tag * 8 + nBit) >= m_byDOChannel)
                {
                    // With 4 channels, row 0 stops at bit 4, and the mask 0x0F turns a typed "F3"
                    // into 0x03.
                    m_bySafetyValue[(int)txtSafetyValuePort.Tag] &= (byte)((1 << nBit) - 1);
                    return;
                }

                // Detached for the same reason as in the power-on handler.
                chbxArray[nBit].CheckedChanged -= ChbxSafetyValue_CheckedChanged;
                if (((nHexTmp >> nBit) & 0x01) == 1)
                    chbxArray[nBit].Checked = true;
                else
                    chbxArray[nBit].Checked = false;
                chbxArray[nBit].CheckedChanged += ChbxSafetyValue_CheckedChanged;
            }
        }

        private void txtSafetyValuePort_Leave(object sender, EventArgs e)
        {
            TextBox txtPort = (TextBox)sender;
            HandleSafetyValueTxt_Leave(txtPort, chbxSafetyValueBits[(int)txtPort.Tag]);
        }

        private void txtSafetyValuePort_KeyPress(object sender, KeyPressEventArgs e)
        {
            char nAsicCode = e.KeyChar;
            e.Handled = !(Uri.IsHexDigit(nAsicCode) || nAsicCode == 8);
            if (e.KeyChar == '\r')
            {
                TextBox txtPort = (TextBox)sender;
                HandleSafetyValueTxt_Leave(txtPort, chbxSafetyValueBits[(int)txtPort.Tag]);
            }
        }

        /// <summary>
        /// Mirrors the safety-enable checkbox handler, working on m_bySafetyValue and
        /// txtSafetyValuePort.
        /// </summary>
        private void ChbxSafetyValue_CheckedChanged(object sender, EventArgs e)
        {
            byte byPortTmp = 0;
            CheckBox checkbox = (CheckBox)sender;
            TextBox txtPort = txtSafetyValuePort[(int)checkbox.Tag >> 3];

            for (int nBit = 0; nBit < 8; nBit++)
            {
                if (((int)txtPort.Tag * 8 + nBit) >= m_byDOChannel)
                {
                    break;
                }

                if (((m_bySafetyValue[(int)txtPort.Tag] >> nBit) & 0x01) == 1)
                    byPortTmp |= Convert.ToByte(1 << nBit);
            }

            if (checkbox.Checked)
                byPortTmp |= (byte)MASK[(int)checkbox.Tag & 0x07];
            else
                byPortTmp &= (byte)~MASK[(int)checkbox.Tag & 0x07];
                        
            m_bySafetyValue[(int)txtPort.Tag] = byPortTmp;
            txtPort.Text = byPortTmp.ToString("X02").ToUpper();
        }

        /// <summary>
        /// Hands over the live packed safety-value array.
        /// </summary>
        private void btnSetSafetyValue_Click(object sender, EventArgs e)
        {
            if (SetSafetyValueClick != null)
                SetSafetyValueClick(m_bySafetyValue);
        }

        /// <summary>
        /// Reads the checkbox at click time, so a value loaded by RefreshSetting is sent back as 1
        /// if it was nonzero and 0 if it was zero.
        /// </summary>
        private void btnSetDOInverse_Click(object sender, EventArgs e)
        {
            if (SetDOOutInvClick == null)
                return;
            if (chbxDOOutputInverse.Checked)                
                SetDOOutInvClick(1);
            else 
                SetDOOutInvClick(0);
        }

        /// <summary>
        /// Disposes the components container when called with disposing set, then lets the base
        /// class dispose the child controls.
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
        /// Builds the fixed layout: four group boxes, each with a Save button, and the three bit
        /// groups with "7", "0" and "HEX" column headers. CreateUI later adds the per-row controls
        /// and moves these boxes and buttons. Layout is suspended while the controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxPwrOnSetting = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSetPwrOn = new System.Windows.Forms.Button();
            this.gbxSafetyEnable = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSetSafetyEnable = new System.Windows.Forms.Button();
            this.gbxSafetyValue = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSetSafetyValue = new System.Windows.Forms.Button();
            this.gbxDOOutputInverse = new System.Windows.Forms.GroupBox();
            this.chbxDOOutputInverse = new System.Windows.Forms.CheckBox();
            this.btnSetDOInverse = new System.Windows.Forms.Button();
            this.gbxPwrOnSetting.SuspendLayout();
            this.gbxSafetyEnable.SuspendLayout();
            this.gbxSafetyValue.SuspendLayout();
            this.gbxDOOutputInverse.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxPwrOnSetting
            // 
            this.gbxPwrOnSetting.Controls.Add(this.label6);
            this.gbxPwrOnSetting.Controls.Add(this.label4);
            this.gbxPwrOnSetting.Controls.Add(this.label5);
            this.gbxPwrOnSetting.Controls.Add(this.btnSetPwrOn);
            this.gbxPwrOnSetting.Location = new System.Drawing.Point(3, 3);
            this.gbxPwrOnSetting.Name = "gbxPwrOnSetting";
            this.gbxPwrOnSetting.Size = new System.Drawing.Size(294, 61);
            this.gbxPwrOnSetting.TabIndex = 7;
            this.gbxPwrOnSetting.TabStop = false;
            this.gbxPwrOnSetting.Text = "Power-On";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(182, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 12);
            this.label6.TabIndex = 107;
            this.label6.Text = "HEX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 104;
            this.label4.Text = "7";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(160, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 103;
            this.label5.Text = "0";
            // 
            // btnSetPwrOn
            // 
            this.btnSetPwrOn.Location = new System.Drawing.Point(218, 30);
            this.btnSetPwrOn.Name = "btnSetPwrOn";
            this.btnSetPwrOn.Size = new System.Drawing.Size(70, 23);
            this.btnSetPwrOn.TabIndex = 6;
            this.btnSetPwrOn.Text = "Save";
            this.btnSetPwrOn.UseVisualStyleBackColor = true;
            this.btnSetPwrOn.Click += new System.EventHandler(this.btnSetPwrOn_Click);
            // 
            // gbxSafetyEnable
            // 
            this.gbxSafetyEnable.Controls.Add(this.label8);
            this.gbxSafetyEnable.Controls.Add(this.label10);
            this.gbxSafetyEnable.Controls.Add(this.label11);
            this.gbxSafetyEnable.Controls.Add(this.btnSetSafetyEnable);
            this.gbxSafetyEnable.Location = new System.Drawing.Point(3, 67);
            this.gbxSafetyEnable.Name = "gbxSafetyEnable";
            this.gbxSafetyEnable.Size = new System.Drawing.Size(294, 61);
            this.gbxSafetyEnable.TabIndex = 114;
            this.gbxSafetyEnable.TabStop = false;
            this.gbxSafetyEnable.Text = "Safety Enable";
            //
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(182, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 12);
            this.label8.TabIndex = 107;
            this.label8.Text = "HEX";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 104;
            this.label10.Text = "7";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(160, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 103;
            this.label11.Text = "0";
            // 
            // btnSetSafetyEnable
            // 
            this.btnSetSafetyEnable.Location = new System.Drawing.Point(218, 30);
            this.btnSetSafetyEnable.Name = "btnSetSafetyEnable";
            this.btnSetSafetyEnable.Size = new System.Drawing.Size(70, 23);
            this.btnSetSafetyEnable.TabIndex = 6;
            this.btnSetSafetyEnable.Text = "Save";
            this.btnSetSafetyEnable.UseVisualStyleBackColor = true;
            this.btnSetSafetyEnable.Click += new System.EventHandler(this.btnSetSafetyEnable_Click);
            // 
            // gbxSafetyValue
            // 
            this.gbxSafetyValue.Controls.Add(this.label12);
            this.gbxSafetyValue.Controls.Add(this.label13);
            this.gbxSafetyValue.Controls.Add(this.label14);
            this.gbxSafetyValue.Controls.Add(this.btnSetSafetyValue);
            this.gbxSafetyValue.Location = new System.Drawing.Point(3, 134);
            this.gbxSafetyValue.Name = "gbxSafetyValue";
            this.gbxSafetyValue.Size = new System.Drawing.Size(294, 61);
            this.gbxSafetyValue.TabIndex = 114;
            this.gbxSafetyValue.TabStop = false;
            this.gbxSafetyValue.Text = "Safety Value";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(182, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 12);
            this.label12.TabIndex = 107;
            this.label12.Text = "HEX";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 104;
            this.label13.Text = "7";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(160, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 103;
            this.label14.Text = "0";
            // 
            // btnSetSafetyValue
            // 
            this.btnSetSafetyValue.Location = new System.Drawing.Point(218, 30);
            this.btnSetSafetyValue.Name = "btnSetSafetyValue";
            this.btnSetSafetyValue.Size = new System.Drawing.Size(70, 23);
            this.btnSetSafetyValue.TabIndex = 6;
            this.btnSetSafetyValue.Text = "Save";
            this.btnSetSafetyValue.UseVisualStyleBackColor = true;
            this.btnSetSafetyValue.Click += new System.EventHandler(this.btnSetSafetyValue_Click);
            // 
            // gbxDOOutputInverse
            // 
            this.gbxDOOutputInverse.Controls.Add(this.chbxDOOutputInverse);
            this.gbxDOOutputInverse.Controls.Add(this.btnSetDOInverse);
            this.gbxDOOutputInverse.Location = new System.Drawing.Point(3, 201);
            this.gbxDOOutputInverse.Name = "gbxDOOutputInverse";
            this.gbxDOOutputInverse.Size = new System.Drawing.Size(294, 61);
            this.gbxDOOutputInverse.TabIndex = 117;
            this.gbxDOOutputInverse.TabStop = false;
            this.gbxDOOutputInverse.Text = "DO Output Inverse";
            // 
            // chbxDOOutputInverse
            // 
            this.chbxDOOutputInverse.AutoSize = true;
            this.chbxDOOutputInverse.Location = new System.Drawing.Point(14, 28);
            this.chbxDOOutputInverse.Name = "chbxDOOutputInverse";
            this.chbxDOOutputInverse.Size = new System.Drawing.Size(58, 16);
            this.chbxDOOutputInverse.TabIndex = 9;
            this.chbxDOOutputInverse.Text = "Inverse";
            this.chbxDOOutputInverse.UseVisualStyleBackColor = true;
            // 
            // btnSetDOInverse
            // 
            this.btnSetDOInverse.Location = new System.Drawing.Point(216, 24);
            this.btnSetDOInverse.Name = "btnSetDOInverse";
            this.btnSetDOInverse.Size = new System.Drawing.Size(70, 23);
            this.btnSetDOInverse.TabIndex = 6;
            this.btnSetDOInverse.Text = "Save";
            this.btnSetDOInverse.UseVisualStyleBackColor = true;
            this.btnSetDOInverse.Click += new System.EventHandler(this.btnSetDOInverse_Click);
            // 
            // DOSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gbxDOOutputInverse);
            this.Controls.Add(this.gbxSafetyValue);
            this.Controls.Add(this.gbxSafetyEnable);
            this.Controls.Add(this.gbxPwrOnSetting);
            this.Name = "DOSettingControl";
            this.Size = new System.Drawing.Size(300, 410);
            this.gbxPwrOnSetting.ResumeLayout(false);
            this.gbxPwrOnSetting.PerformLayout();
            this.gbxSafetyEnable.ResumeLayout(false);
            this.gbxSafetyEnable.PerformLayout();
            this.gbxSafetyValue.ResumeLayout(false);
            this.gbxSafetyValue.PerformLayout();
            this.gbxDOOutputInverse.ResumeLayout(false);
            this.gbxDOOutputInverse.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
