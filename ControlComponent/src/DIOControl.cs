/*
 * Builds a row of eight LED picture boxes and a hex text box for each byte of a digital I/O port,
 * either as a read-only input display or as a clickable output editor. Input mode hides the
 * Readback button and adds a per-channel list view, which other threads fill through the
 * UpdateDataListView delegate. In output mode, clicks and hex edits change a byte's text, and
 * Handle_WriteDO then re-reads every text box and raises WriteDO with all bytes. m_byDIOPortVal
 * holds the last applied bytes, and Handle_WriteDO copies them into m_byPreDIOPortVal before
 * overwriting them. RefreshDIOVal pushes values from outside into the same state and display.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlComponent
{
    public partial class DIOControl : UserControl
    {
        #region Constants
        //===============Constant variables=================
        public enum ImgList
        {
            /// <summary>
            /// The values are used directly as indexes into imgLEDList, so their order must follow
            /// the order of the images in that list.
            /// </summary>
            LED_Disable = 0,
            LED_Green,
            LED_Red,
        }

        //===data area====//
        public static int IDX_COLUMN_CHANNEL = 0;
        /// <summary>
        /// These index the subitems of each list view row, where subitem 0 holds the channel
        /// number.
        /// </summary>
        public static int IDX_COLUMN_DIVALUE = 1;
        public static int IDX_COLUMN_DI_COUNT = 2;

        /// <summary>
        /// MASK[n] equals 1 &lt;&lt; n, the bit for channel n within its byte.
        /// </summary>
        private readonly int[] MASK = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
        private readonly string[] DataAreaColumnNames = { "Ch", "DI Value", "DI Count" };
        #endregion Constants

        #region Data Members
        public delegate void DataListViewCallback(Int32 idxColumn, string[] strVal);
        /// <summary>
        /// Assigned only in input mode, so it stays null for an output control. Callers pass a
        /// column index and one string per channel row.
        /// </summary>
        public DataListViewCallback UpdateDataListView;
        private byte m_byTotalCh;
        private bool m_bIsDI;

        //============User Interface Units=====================
        private Label[] labPort;
        /// <summary>
        /// Indexed [byte][bit]. Each box's Tag holds its channel number, byte * 8 + bit.
        /// </summary>
        private PictureBox[][] pcbPort;
        private TextBox[] txtPortVal;
        private ListView lvDIOverView;
        /// <summary>
        /// The byte value last applied per port, by RefreshDIOVal or Handle_WriteDO. A clicked bit
        /// toggles from this value, not from the text box.
        /// </summary>
        private byte[] m_byDIOPortVal;
        /// <summary>
        /// Handle_WriteDO fills this with the values that were in place before the most recent
        /// write.
        /// </summary>
        private byte[] m_byPreDIOPortVal;
        private Label labBit7;
        private Label labBit0;
        private Label labHex;
        private ImageList imgLEDList;
        private PictureBox pcbIndNA;
        private Label labIndNA;
        private PictureBox pcbIndOff;
        private PictureBox pcbIndOn;
        private Label labIndOff;
        private Label labIndOn;
        private Button btnReadBack;
        //======================================================
        public delegate void EventHandler_WrDOClick(byte [] byDOVal);
        /// <summary>
        /// Raised with one byte per port, covering all ports and not only the edited one, and only
        /// while a handler is attached.
        /// </summary>
        public event EventHandler_WrDOClick WriteDO;
        public delegate void EventHandler_ReadBackClick();
        public event EventHandler_ReadBackClick ReadBack;
        #endregion Data Member

        #region class members
        /// <summary>
        /// InitializeComponent must run first, because CreateUI uses imgLEDList and repositions
        /// designer controls.
        /// </summary>
        public DIOControl(byte i_byTotalCh , bool i_bIsDI ) 
        {
            InitializeComponent();
            m_byTotalCh = i_byTotalCh;
            m_bIsDI = i_bIsDI;

            // Rounds up to whole bytes: 12 channels give (12 + 7) >> 3 = 2 bytes, and 8 channels
            // give 1.
            int iChInByte = (m_byTotalCh + 7) >> 3;
            pcbPort = new PictureBox[iChInByte][];
            labPort = new Label[iChInByte];
            txtPortVal = new TextBox[iChInByte];
            m_byDIOPortVal = new byte[iChInByte];
            m_byPreDIOPortVal = new byte[iChInByte];
            CreateUI();
        }

        /// <summary>
        /// i_byDIOVal needs at least one byte per port. The values become the stored current state
        /// without raising WriteDO or touching m_byPreDIOPortVal.
        /// </summary>
        public void RefreshDIOVal(byte[] i_byDIOVal)
        {
            int iChInByte = (m_byTotalCh + 7) >> 3;
            Console.WriteLine("iChInByte:" + iChInByte.ToString());
            Console.WriteLine("m_byTotalCh:" + m_byTotalCh.ToString());
            for (int i = 0; i < iChInByte; i++)
            {
                byte byteVal = (byte)(i_byDIOVal[i] & 0xFF);
                Console.WriteLine("[{0}]= {1:X2}", i, byteVal);
                m_byDIOPortVal[i] = (byte)(byteVal & 0xFF);
                txtPortVal[i].Text = (byteVal & 0xFF).ToString("X2");
                // The text box Tag equals i, so this picks the LED row of the same byte.
                RefreshPictureBox(byteVal, (byte)i, pcbPort[(int)txtPortVal[i].Tag]);
            }
        }

        /// <summary>
        /// Hands out a copy, so the caller cannot change the stored previous values.
        /// </summary>
        public void GerPreviousDIO(out byte[] o_byPreDOVal)
        {
            o_byPreDOVal = new byte[m_byPreDIOPortVal.Length];
            Array.Copy(m_byPreDIOPortVal, o_byPreDOVal, m_byPreDIOPortVal.Length);
        }

        #endregion class members

        #region private functions

        private void CreateUI()
        {
            int iChInByte = (m_byTotalCh + 7) >> 3;
            int y = 0;
            for (int i = 0 ; i < iChInByte ; i ++ )
            {
                txtPortVal[i] = new TextBox();
                txtPortVal[i].Location = new Point(217, 35 + i*30);
                txtPortVal[i].MaxLength = 2;
                txtPortVal[i].Size = new Size(30, 22);
                txtPortVal[i].Text = "0";
                // The byte index is kept here so shared event handlers can find their port's LED
                // row and stored value.
                txtPortVal[i].Tag = i;
                if (m_bIsDI)
                    txtPortVal[i].Enabled = false;
                else
                {
                    txtPortVal[i].KeyPress += new KeyPressEventHandler(txtPortVal_KeyPress);
                    txtPortVal[i].Leave += new EventHandler(txtPortVal_Leave);
                }                
                
                labPort[i] = new Label();
                labPort[i].AutoSize = true;
                labPort[i].Location = new Point(1, 39 + i * 30);
                labPort[i].Size = new Size(11, 12);
                labPort[i].Text = "Byte" + i.ToString();
                y += 30;

                Controls.Add(txtPortVal[i]);
                Controls.Add(labPort[i]);

                // Moved on each pass so it ends just below the last byte row. With 2 bytes it
                // lands at y 98, while the second text box sits at y 65.
                btnReadBack.Location = new Point(169, 68 + i * 30);


                pcbPort[i] = new PictureBox[8];
                for (int k = 0; k < 8; k++)
                {
                    pcbPort[i][k] = new PictureBox();
                    // Bits past the channel count stay on the disabled image and, below, get no
                    // click handler. With 12 channels, bits 4 to 7 of byte 1 are disabled.
                    if ((i * 8 + k) < m_byTotalCh)
                        pcbPort[i][k].Image = imgLEDList.Images[(int)ImgList.LED_Green];
                    else
                        pcbPort[i][k].Image = imgLEDList.Images[(int)ImgList.LED_Disable];

                    // Bit 0 sits rightmost at x 181 and bit 7 at x 34, under the "0" and "7"
                    // header labels.
                    pcbPort[i][k].Location = new Point(181 - 21 * k , 33 + 30 * i);
                    pcbPort[i][k].Size = new Size(24, 24);
                    pcbPort[i][k].Tag = i * 8 + k;

                    if (!m_bIsDI && ((i * 8 + k) < m_byTotalCh))
                       pcbPort[i][k].Click += new EventHandler(PortDOControl_Click);
                    
                    Controls.Add(pcbPort[i][k]);
                }

            }

            if (m_bIsDI)
            {
                btnReadBack.Visible = false;

                lvDIOverView = new ListView();
                lvDIOverView.Size = new Size(242, 150);
                lvDIOverView.View = System.Windows.Forms.View.Details;
                lvDIOverView.FullRowSelect = true;

                for (int i = 0; i < DataAreaColumnNames.Length; ++i)
                {
                    ColumnHeader columnHeader = new ColumnHeader();
                    columnHeader.Text = DataAreaColumnNames[i];
                    lvDIOverView.Columns.Add(columnHeader);
                }


                lvDIOverView.BeginUpdate();
                for (int i = 0; i < m_byTotalCh; ++i)
                {
                    ListViewItem item = new ListViewItem(i.ToString());
                    for (int j = 0; j < DataAreaColumnNames.Length; j++)
                        item.SubItems.Add("");
                    item.SubItems[IDX_COLUMN_DIVALUE].Text = "*****";
                    item.SubItems[IDX_COLUMN_DI_COUNT].Text = "*****";
                    lvDIOverView.Items.Add(item);
                }
                lvDIOverView.EndUpdate();

                // DI Value and DI Count were just filled with "*****", so they start visible
                // rather than collapsed.
                AdjustListViewColumns(ref lvDIOverView);

                // Beyond 4 bytes the rows would overlap the fixed position, so the list and legend
                // move below the rows. With 40 channels, y is 150 and the list sits at 200.
                // Otherwise the legend keeps its designer position.
                if (m_byTotalCh > 32)
                {
                    lvDIOverView.Location = new Point(4, y + 50);
                    pcbIndNA.Location = new Point(3, y + 50 + 155);
                    labIndNA.Location = new Point(33, y + 50 + 160);
                    pcbIndOff.Location = new Point(108, y + 50 + 155);
                    labIndOff.Location = new Point(138, y + 50 + 160);
                    pcbIndOn.Location = new Point(172, y + 50 + 155);
                    labIndOn.Location = new Point(202, y + 50 + 160);
                }
                else
                {
                    lvDIOverView.Location = new Point(4, 170);
 
                }
                this.Controls.Add(lvDIOverView);
                UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);
            }
            else
                btnReadBack.Visible = true;

                
        }
        //===================DataListView Updating ====================
        private void DataListView_ThreadUpdate(Int32 idxColumn, string[] strVal)
        {
            // Invoke blocks the calling thread until the UI thread has run this method again with
            // the same arguments.
            if (lvDIOverView.InvokeRequired)
                lvDIOverView.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), new object[] { idxColumn, strVal });
            else
            {
                if (strVal == null)
                    return;
                for (int i = 0; i < strVal.Length; ++i)
                {
                    // Extra strings beyond the row count are ignored, and a shorter array leaves
                    // the remaining rows unchanged.
                    if (i >= lvDIOverView.Items.Count)
                    {
                        return;
                    }
                    // Writing only changed cells avoids needless repaints on frequent updates.
                    if (lvDIOverView.Items[i].SubItems[idxColumn].Text != strVal[i])
                        lvDIOverView.Items[i].SubItems[idxColumn].Text = strVal[i];
                }
            }
        }

        
        /// <summary>
        /// A set bit shows the red LED image and a clear bit the green one.
        /// </summary>
        private void RefreshPictureBox(byte doVal, byte portIndex, PictureBox[] pcbArray)
        {
            int i;
            Console.WriteLine("RefreshPictureBox portIndex:" + portIndex.ToString());
            for (i = 0; i < 8; i++)
            {
                // Stops at the first bit past the channel count, so disabled boxes keep their
                // image. With 12 channels and port 1, bits 0 to 3 are painted and the loop returns
                // at bit 4.
                if ((portIndex * 8 + i) >= m_byTotalCh)
                {
                    return;
                }
                if ((doVal & MASK[i]) > 0)
                    pcbArray[i].Image = imgLEDList.Images[(int)ImgList.LED_Red];
                else
                    pcbArray[i].Image = imgLEDList.Images[(int)ImgList.LED_Green];
            }

        }

        private void txtPortVal_Leave(object sender, EventArgs e)
        {
            TextBox txtVal = (TextBox)sender;

            // Only the first two characters are parsed. Together with MaxLength 2, this keeps the
            // value within one byte. An empty box counts as "00".
            if (txtVal.Text.Length == 0) txtVal.Text = "00";
            ushort byteVal = Convert.ToUInt16(txtVal.Text.Substring(0, Math.Min(2, txtVal.Text.Length)), 16);
            byte portIndex = (byte)(int)txtVal.Tag;
            RefreshPictureBox((byte)byteVal, portIndex, pcbPort[(int)txtVal.Tag]);
            Handle_WriteDO();
        }

        private void Handle_KeyPress(KeyPressEventArgs e , TextBox txtPortVal , PictureBox[] pcbArray)
        {
            char keyChar;
            //合理輸入限制
            keyChar = e.KeyChar;
            // Setting Handled drops the character. Only hex digits and backspace reach the box.
            // Enter is dropped as well but still applies the value below.
            e.Handled = !Uri.IsHexDigit(keyChar) && (keyChar != 0x08);

            // Enter applies the typed value the same way leaving the box does.
            if (e.KeyChar == 0x0d)
            {
                byte portIndex = (byte)(int)txtPortVal.Tag;                
                if (txtPortVal.Text.Length == 0) txtPortVal.Text = "00";
                ushort byteVal = Convert.ToUInt16(txtPortVal.Text.Substring(0, Math.Min(2, txtPortVal.Text.Length)), 16);
                RefreshPictureBox((byte)byteVal, portIndex, pcbArray);
                Handle_WriteDO();
            }
        }


        private void txtPortVal_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtPortVal = (TextBox)sender;
            Handle_KeyPress(e,txtPortVal , pcbPort[(int)txtPortVal.Tag]);
        }

        /// <summary>
        /// Only the text box is changed here. The stored byte is updated afterwards when
        /// Handle_WriteDO re-parses every box.
        /// </summary>
        private void Handle_DOCtlClick(TextBox txtVal, PictureBox pcbClicked)
        {
            byte v = m_byDIOPortVal[(int)txtVal.Tag];
            // Channel 13 gives 13 & 7 = 5, so the mask is 0x20.
            if ((v & MASK[((int)pcbClicked.Tag & 0x07)]) == 0)
            {
                pcbClicked.Image = imgLEDList.Images[(int)ImgList.LED_Red];                
                v |= (byte)MASK[((int)pcbClicked.Tag & 0x07)];
            }
            else
            {
                pcbClicked.Image = imgLEDList.Images[(int)ImgList.LED_Green];
                v &= (byte)~MASK[((int)pcbClicked.Tag & 0x07)];
            }

            txtVal.Text = v.ToString("X02").ToUpper();
        }

        private void PortDOControl_Click(object sender, EventArgs e)
        {
            PictureBox pcbClicked = (PictureBox)sender;
            // Channel >> 3 is the byte index, so channel 13 maps to text box 1.
            Handle_DOCtlClick(txtPortVal[((int)pcbClicked.Tag >> 3)], pcbClicked);
            Handle_WriteDO();
        }


        /// <summary>
        /// Nothing is parsed or stored while WriteDO has no subscriber.
        /// </summary>
        private void Handle_WriteDO()
        {
            if (WriteDO != null)
            {
                int iChInByte = (m_byTotalCh + 7) >> 3;
                byte[] byPortVal = new byte[iChInByte];
                for (int i = 0; i < iChInByte; i++)
                {
                    
                    // The old value is saved before it is overwritten, which is what
                    // GerPreviousDIO later returns.
                    m_byPreDIOPortVal[i] = m_byDIOPortVal[i];
                    // Every byte is parsed again from its text box, so WriteDO always receives all
                    // bytes, not only the one that was edited. An empty box counts as "00".
                    if (txtPortVal[i].Text.Length == 0) txtPortVal[i].Text = "00";
                    m_byDIOPortVal[i] = byPortVal[i] = Convert.ToByte(txtPortVal[i].Text, 16);
                   
                }
                WriteDO(byPortVal);
            }
        }


        /// <summary>
        /// A width of -2 sizes a column to fit its header and content, and 0 hides a column whose
        /// rows are all empty.
        /// </summary>
        private static void AdjustListViewColumns(ref ListView listView)
        {
            listView.BeginUpdate();

            for (int i = 0; i < listView.Columns.Count; i++)
            {
                // The channel column is always auto-sized, even when it is empty.
                if (i==0)
                    listView.Columns[i].Width = -2;
                else
                {
                    bool bAllRowsEmpty = true;

                    foreach (ListViewItem item in listView.Items)
                    {
                        if (item.SubItems[i].Text != "")
                        {
                            bAllRowsEmpty = false;
                            listView.Columns[i].Width = -2;
                            break;
                        }
                    }

                    if (bAllRowsEmpty)
                        listView.Columns[i].Width = 0;

                }
            }

            listView.EndUpdate();
        }



        //========================== Readback Control ================================
        private void btnReadBack_Click(object sender, EventArgs e)
        {
            // Does nothing when no handler is attached, and passes no data.
            if (ReadBack != null)
            {
                ReadBack();
            }
        }
        #endregion private functions
    }
}
