/*
 * Builds an analog output panel with one row per channel and a summary list with one line per
 * channel. Each row has a slider, an editable value box, a read-only current value box, and low,
 * high and unit labels. Limits come in through AOControl_RefreshHiLoUnit, and the slider mapping
 * divides by the high minus low span, so limits are set before expected values are shown.
 * AOControl_RefreshExpValue first seeds every slider and box, then later only rewrites channels
 * whose value changed. User input leaves through WriteAO on Enter or on slider release, and list
 * rows written from other threads pass through UpdateDataListView, which moves the work onto the
 * UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlComponent
{
    public partial class AOControl : UserControl
    {
        /// <summary>
        /// Channel count given to the constructor; it sizes every per-channel array and bounds
        /// every per-channel loop here.
        /// </summary>
        private byte m_byTotalCh;

        /// <summary>
        /// Set in CreateUI to DataListView_ThreadUpdate, so code on any thread can write a list
        /// column through it.
        /// </summary>
        public DataListViewCallback UpdateDataListView;

        public delegate void WriteAO_Handler(byte byChannel, float fAOValue);
        /// <summary>
        /// Raised with the channel number and a parsed float when the user presses Enter in a value
        /// box or releases a slider.
        /// </summary>
        public event WriteAO_Handler WriteAO;

        private Panel panelAOOutput;
        /// <summary>
        /// Parallel arrays indexed by channel; each control's Tag holds its channel index so the
        /// shared handlers can reach the sibling controls of the same row.
        /// </summary>
        private Label[] labCh;  
        private Label[] labChValLow;    
        private Label[] labChValHigh;
        private Label[] labChValUnit;
        private TrackBar[] trackChExpVal;        
        private TextBox[] txtChExpVal;
        private TextBox[] txtChCurVal;
        private ListView lvAOverView;
        
        /// <summary>
        /// Per channel a two-element array, index 0 the low limit and index 1 the high limit; both
        /// stay zero until AOControl_RefreshHiLoUnit sets them.
        /// </summary>
        private float[][] fValueLimit;
        /// <summary>
        /// Last expected value shown per channel; after the first refresh it lets unchanged
        /// channels be skipped, so a slider or box the user is handling is not rewritten.
        /// </summary>
        private float[] fAOExpValOld;


        #region Property

        public ListView AODataListView
        {
            get { return lvAOverView; }
        }

        #endregion

        #region ListView Column auto-adjust

        /// <summary>
        /// Public flag that the parameterless AdjustListViewColumns resets to false after resizing.
        /// </summary>
        public bool IsColumnWidthChanged = false;

        /// <summary>
        /// Column 0 is always sized to fit with width -2. Any other column is sized to fit if at
        /// least one row has non-empty text in it, and collapsed to width 0 otherwise, so empty
        /// columns disappear. With no rows, every column but the first is hidden.
        /// </summary>
        static void AdjustListViewColumns(ref ListView listView)
        {
            listView.BeginUpdate();
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                if (i == 0)
                {
                    listView.Columns[i].Width = -2;                
                }
                else
                {
                    bool isNodata = true;

                    foreach (ListViewItem it in listView.Items)
                    {
                        if (it.SubItems[i].Text != "")
                        {
                            isNodata = false;
                            listView.Columns[i].Width = -2;
                            break;
                        }
                    }

                    if (isNodata) listView.Columns[i].Width = 0;
                }

            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Resizes this control's own list and clears IsColumnWidthChanged.
        /// </summary>
        public void AdjustListViewColumns()
        {
            AdjustListViewColumns(ref lvAOverView);
            IsColumnWidthChanged = false;
        }

        #endregion


        /// <summary>
        /// Arrays and controls are built once for the given count and never resized.
        /// InitializeComponent runs first because CreateUI adds controls to the split container it
        /// creates.
        /// </summary>
        public AOControl(byte i_byTotalCh)
        {
            InitializeComponent();

            m_byTotalCh = i_byTotalCh;

            labCh = new Label[i_byTotalCh];
            labChValLow = new Label[i_byTotalCh];
            labChValHigh = new Label[i_byTotalCh];
            labChValUnit = new Label[i_byTotalCh];
            trackChExpVal = new TrackBar[i_byTotalCh];            
            txtChExpVal = new TextBox[i_byTotalCh];
            txtChCurVal = new TextBox[i_byTotalCh];
            fValueLimit = new float[i_byTotalCh][];
            fAOExpValOld = new float[i_byTotalCh];

            CreateUI();
        }

        #region Create User Interface

        /// <summary>
        /// Position matters: subitem indices used below come from DeviceIOPage constants and must
        /// match the column order here.
        /// </summary>
        private readonly string[] DataAreaColumnNames = new string[] { "Ch", "AO ExpVal", "AO CurVal"};

        private void CreateUI()
        {
            lvAOverView = new ListView();
            lvAOverView.Size = new Size(243, 100);
            lvAOverView.View = View.Details;
            lvAOverView.FullRowSelect = true;
            lvAOverView.MultiSelect = false;
            lvAOverView.Location = new Point(4, 0);
            lvAOverView.HideSelection = false;
            lvAOverView.SelectedIndexChanged += new EventHandler(AOControl_LvSelectChanged); 

            for (int i = 0; i < DataAreaColumnNames.Length; i++)
            {
                ColumnHeader columnHeader = new ColumnHeader();
                columnHeader.Text = DataAreaColumnNames[i];
                columnHeader.TextAlign = HorizontalAlignment.Right;
                lvAOverView.Columns.Add(columnHeader);
            }

            lvAOverView.BeginUpdate();
            for (int i = 0; i < m_byTotalCh; i++)
            {
                // Item text is the channel number and forms subitem 0; the loop then adds an empty
                // subitem per column name, so every column index can be used on SubItems.
                ListViewItem itemData = new ListViewItem(i.ToString());
                
                fValueLimit[i] = new float[2];

                for (int j = 0; j < DataAreaColumnNames.Length; j++)
                    itemData.SubItems.Add("");
               
                // Placeholder until the first data update; the non-empty text keeps these columns
                // visible when AdjustListViewColumns runs just after.
                itemData.SubItems[DeviceIOPage.IDX_COLUMN_EXP_VALUE].Text = "*****";
                itemData.SubItems[DeviceIOPage.IDX_COLUMN_CUR_VALUE].Text = "*****";

                lvAOverView.Items.Add(itemData);
            }
            lvAOverView.EndUpdate();
                                 
            // Runs after the rows exist, so the placeholder text decides which columns stay
            // visible.
            AdjustListViewColumns(ref lvAOverView);            
            splitContainer.Panel2.Controls.Add(lvAOverView);

            //===========================================================
    
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);

            //===========================================================

            panelAOOutput = new Panel();
            // Rows are 60 pixels apart in a 300 pixel panel, so from the sixth channel on the rows
            // start below the visible area and need scrolling.
            panelAOOutput.AutoScroll = true;
            panelAOOutput.Location = new Point(0, 0);
            panelAOOutput.Name = "panel1";
            panelAOOutput.Size = new Size(249, 300);
            panelAOOutput.TabIndex = 0;
            splitContainer.Panel1.Controls.Add(panelAOOutput);

            for (int i = 0; i < m_byTotalCh; i++)
            {
                // Every control's Y is a fixed offset plus i * 60; for example, channel 2's slider
                // sits at 27 + 120 = 147.
                int iRowGap = 60;
                
                labCh[i] = new Label();
                labCh[i].Location = new Point(3, 28 + i * iRowGap);
                labCh[i].Text = "Ch" + i.ToString();
                labCh[i].Tag = i;
                labCh[i].Size = new Size(30, 22);
                labCh[i].Margin = new Padding(0, 0, 0, 0);                
                panelAOOutput.Controls.Add(labCh[i]);
                
                labChValUnit[i] = new Label();
                // Top line of each row: low label at x 23, unit at x 63 and high at x 103, all
                // above the slider that spans x 25 to 124.
                labChValUnit[i].Location = new Point(3 + 60, 5 + i * iRowGap);
                labChValUnit[i].Text = "U";
                labChValUnit[i].TextAlign = ContentAlignment.BottomCenter;
                labChValUnit[i].Tag = i;
                labChValUnit[i].Size = new Size(30, 22);
                labChValUnit[i].Margin = new Padding(0, 0, 0, 0);
                panelAOOutput.Controls.Add(labChValUnit[i]);

                labChValLow[i] = new Label();
                labChValLow[i].Location = new Point(20 + 3, 5 + i * iRowGap);
                labChValLow[i].Text = "L";
                labChValLow[i].TextAlign = ContentAlignment.BottomCenter;
                labChValLow[i].Size = new Size(26, 22);
                labChValLow[i].Tag = i;
                labChValLow[i].Margin = new Padding(0, 0, 0, 0);
                panelAOOutput.Controls.Add(labChValLow[i]);

                labChValHigh[i] = new Label();
                labChValHigh[i].Location = new Point(20 + 80 + 3, 5 + i * iRowGap);
                labChValHigh[i].Text = "H";
                labChValHigh[i].TextAlign = ContentAlignment.BottomCenter;
                labChValHigh[i].Size = new Size(26, 22);
                labChValHigh[i].Tag = i;
                labChValHigh[i].Margin = new Padding(0, 0, 0, 0);
                panelAOOutput.Controls.Add(labChValHigh[i]);

                // The slider keeps the TrackBar default range of 0 to 10, so each step is a tenth
                // of the span between the channel's limits.
                trackChExpVal[i] = new TrackBar();
                trackChExpVal[i].Location = new Point(20 + 5, 20 + 7 + i * iRowGap);
                trackChExpVal[i].Tag = i;
                trackChExpVal[i].Size = new Size(99, 56);
                trackChExpVal[i].MouseDown += new MouseEventHandler(AOControl_TrackBarMouseDown);
                trackChExpVal[i].MouseUp += new MouseEventHandler(AOControl_TrackBarMouseUp);
                trackChExpVal[i].Scroll += new EventHandler(AOControl_TrackBarScroll);                
                trackChExpVal[i].Margin = new Padding(0, 0, 0, 0);
                panelAOOutput.Controls.Add(trackChExpVal[i]);

                txtChExpVal[i] = new TextBox();
                txtChExpVal[i].Location = new Point(20 + 102, 20 + 8 + i * iRowGap);
                txtChExpVal[i].Tag = i;
                txtChExpVal[i].Size = new Size(61, 22);
                txtChExpVal[i].TextAlign = HorizontalAlignment.Right;                
                // KeyPress filters input and sends on Enter; the TextChanged and Leave handlers do
                // nothing.
                txtChExpVal[i].KeyPress += new KeyPressEventHandler(NatualValueTextbox_KeyPress);
                txtChExpVal[i].TextChanged += new EventHandler(NatualValueTextbox_TextChanged);
                txtChExpVal[i].Leave += new EventHandler(NatualValueTextbox_Leave);
                txtChExpVal[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.NatualValueTextbox_Click);
                panelAOOutput.Controls.Add(txtChExpVal[i]);
                
                // Shows the reported current value; disabled so the user can't edit it.
                txtChCurVal[i] = new TextBox();
                txtChCurVal[i].Location = new Point(20 + 102 + 3 + 61, 20 + 8 + i * iRowGap);
                txtChCurVal[i].Tag = i;
                txtChCurVal[i].Size = new Size(61, 22);
                txtChCurVal[i].Enabled = false;
                txtChCurVal[i].TextAlign = HorizontalAlignment.Right;
                panelAOOutput.Controls.Add(txtChCurVal[i]);
            }
        }

        #endregion

        #region Refresh HiLo-Limit and Unit

        /// <summary>
        /// False until the first AOControl_RefreshExpValue after construction or after any limit
        /// change; while false, every channel's slider and box are rewritten without comparison.
        /// </summary>
        private bool blTrackBarInitialed = false;

        /// <summary>
        /// Limits are parsed with Convert.ToSingle under the current culture. A malformed string
        /// throws after the unit label has already changed. The labels show the parsed floats, not
        /// the raw strings, and resetting the flag makes the next expected value refresh reposition
        /// every slider against the new limits.
        /// </summary>
        public void AOControl_RefreshHiLoUnit(int iChannel, string strLoLimit, string strHiLimit, string strUnit)
        {
            labChValUnit[iChannel].Text = strUnit;

            fValueLimit[iChannel][0] = Convert.ToSingle(strLoLimit);
            fValueLimit[iChannel][1] = Convert.ToSingle(strHiLimit);
            labChValLow[iChannel].Text = fValueLimit[iChannel][0].ToString();
            labChValHigh[iChannel].Text = fValueLimit[iChannel][1].ToString();
            blTrackBarInitialed = false;
        }

        #endregion

        #region Refresh AO Exp-Value and Cur-Value

        /// <summary>
        /// The array must hold at least m_byTotalCh values. Position = round((value - low) * 10 /
        /// (high - low)); with low 0, high 5 and value 2.2, that gives 4.4, rounded to 4. The
        /// result must fall within 0 to 10 or the TrackBar rejects it, so values outside the
        /// limits, or equal limits, cannot be shown.
        /// </summary>
        public void AOControl_RefreshExpValue(float[] fAOExpValue)
        {
            for (int i = 0; i < m_byTotalCh; i++)
            {
                if (!blTrackBarInitialed)
                {
                    trackChExpVal[i].Value = (int)Math.Round((fAOExpValue[i] - fValueLimit[i][0]) * 10 / (fValueLimit[i][1] - fValueLimit[i][0]));
                    // The box shows the exact value to three decimals, not the rounded slider
                    // position.
                    txtChExpVal[i].Text = fAOExpValue[i].ToString("0.000");
                    fAOExpValOld[i] = fAOExpValue[i];
                }
                else
                {
                    // Exact float comparison, so any difference at all updates the channel.
                    if (fAOExpValue[i] != fAOExpValOld[i])
                    {
                        trackChExpVal[i].Value = (int)Math.Round((fAOExpValue[i] - fValueLimit[i][0]) * 10 / (fValueLimit[i][1] - fValueLimit[i][0]));
                        txtChExpVal[i].Text = fAOExpValue[i].ToString("0.000");
                        fAOExpValOld[i] = fAOExpValue[i];
                    }
                }
            }

            blTrackBarInitialed = true;
        }

        /// <summary>
        /// Rewrites every box on each call without comparing values; the array must hold at least
        /// m_byTotalCh values.
        /// </summary>
        public void AOControl_RefreshCurValue(float[] fAOCurValue)
        {
            for (int i = 0; i < m_byTotalCh; i++)
            {
                txtChCurVal[i].Text = fAOCurValue[i].ToString("0.000");
            }
        }

        #endregion

        #region AOControl Enable User Control

        /// <summary>
        /// Delegate type used to re-invoke AOControl_UserControlEnable on the UI thread.
        /// </summary>
        private delegate void EventHandler_EnableUserControl(byte byEnable);
        private event EventHandler_EnableUserControl EnableUserControl;

        /// <summary>
        /// Bit i of byEnable enables channel i's slider and value box; for example, 0x05 enables
        /// channels 0 and 2 and disables channel 1. After eight shifts the byte is zero, so
        /// channels 8 and up are always disabled. From another thread the call re-invokes itself
        /// synchronously on the UI thread and returns.
        /// </summary>
        public void AOControl_UserControlEnable(byte byEnable)
        {
            bool bEnable;

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler_EnableUserControl(AOControl_UserControlEnable), byEnable);
                return;
            }

            for (int i = 0; i < m_byTotalCh; i++)
            {
                if ((byEnable & 0x01) == 0x01)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }

                trackChExpVal[i].Enabled = bEnable;
                txtChExpVal[i].Enabled = bEnable;
                byEnable >>= 1;
            }
        }

        #endregion

        #region Update AOOutvalue Area (Threading)

        /// <summary>
        /// idxColumn selects the subitem to write, and strVal[i] goes to row i.
        /// </summary>
        public delegate void DataListViewCallback(int idxColumn, string[] strVal);

        /// <summary>
        /// Switches to the UI thread with a synchronous Invoke when needed. A null array is
        /// ignored, entries past the last row are dropped, and a cell is only assigned when its
        /// text differs, which avoids redrawing unchanged cells. Columns are not resized here.
        /// </summary>
        private void DataListView_ThreadUpdate(int idxColumn, string[] strVal)
        {
            if (lvAOverView.InvokeRequired)
                lvAOverView.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), idxColumn, strVal);            
            else
            {
                if (strVal == null) return;
                
                for (int nThsData = 0; nThsData < strVal.Length; nThsData++)
                {
                    if (nThsData >= lvAOverView.Items.Count)
                        return;
                    else
                    {
                        if (lvAOverView.Items[nThsData].SubItems[idxColumn].Text != strVal[nThsData])
                            lvAOverView.Items[nThsData].SubItems[idxColumn].Text = strVal[nThsData];
                    }
                }
            }
        }

        #endregion

        #region AOOutput Event

        #region Show ListView

        public delegate void EventHandler_LvChInfo_SelectedIndexChanged(int idxSel);        

        /// <summary>
        /// Wired to each value box but does nothing, like the TextChanged handler below.
        /// </summary>
        private void NatualValueTextbox_Leave(object sender, EventArgs e)
        {
        }

        private void NatualValueTextbox_TextChanged(object sender, EventArgs e)
        {
        }       

        /// <summary>
        /// Selecting the row raises the list's SelectedIndexChanged, so clicking a value box
        /// reports its channel through LvAOChInfo_SelectedIndexChanged.
        /// </summary>
        private void NatualValueTextbox_Click(object sender, MouseEventArgs e)
        {
            TextBox Sender = (TextBox)sender;
            int iChannel = Convert.ToInt32(Sender.Tag);
            lvAOverView.Items[iChannel].Selected = true;
        }


        /// <summary>
        /// Blocks every character except control keys, digits, '.' and '-'. It also blocks a second
        /// '.', and a '-' when one is already present or the caret is not at the start. Enter is a
        /// control character, so it passes the filter and reaches the send step.
        /// </summary>
        private void NatualValueTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // only allow one leading minus sign
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && (sender as TextBox).SelectionStart != 0)
            {
                e.Handled = true;
            }
            TextBox Sender = (TextBox)sender;

            // Enter sends the typed value for the channel in Tag. Text that is not a number, such
            // as "", "-" or ".", sends nothing, and neither does a control with no WriteAO handler.
            float fValue;
            if (e.KeyChar == '\r' && WriteAO != null && float.TryParse(Sender.Text, out fValue))
            {
                WriteAO(Convert.ToByte(Sender.Tag), fValue);                
            }
            
        }


        /// <summary>
        /// Pressing on a slider selects its channel's row, the same way as clicking a value box.
        /// </summary>
        private void AOControl_TrackBarMouseDown(object sender, MouseEventArgs e)
        {
            TrackBar Sender = (TrackBar)sender;
            int iChannel = Convert.ToInt32(Sender.Tag);
            lvAOverView.Items[iChannel].Selected = true;
        }

        /// <summary>
        /// Channel comes from Tag; the cast keeps its low eight bits for WriteAO.
        /// </summary>
        private void AOControl_TrackBarMouseUp(object sender, MouseEventArgs e)
        {
            TrackBar Sender = (TrackBar)sender;
            int iChannel = Convert.ToInt32(Sender.Tag);
            // Mouse release sends whatever the value box now shows, which is the slider position
            // converted by the scroll handler. As with Enter, text that is not a number sends
            // nothing.
            float fValue;
            if (WriteAO != null && float.TryParse(txtChExpVal[iChannel].Text, out fValue))
                WriteAO((byte)(iChannel & 0xFF), fValue);
        }

        /// <summary>
        /// Inverse of the refresh mapping: text = position * (high - low) / 10 + low; with low 0,
        /// high 5 and position 4, this gives "2.000". Only the box changes here. A slider moved
        /// with the keyboard has no mouse release, so nothing is sent for it.
        /// </summary>
        private void AOControl_TrackBarScroll(object sender, EventArgs e)
        {
            TrackBar Sender = (TrackBar)sender;
            int iChannel = Convert.ToInt32(Sender.Tag);            
            
            txtChExpVal[iChannel].Text = ((Sender.Value * (fValueLimit[iChannel][1] - fValueLimit[iChannel][0]) / 10) + fValueLimit[iChannel][0]).ToString("0.000");        
        }

        #endregion

        #region ListView SelectIndex Changed

        /// <summary>
        /// Raised with the index of the first selected row.
        /// </summary>
        public event EventHandler_LvChInfo_SelectedIndexChanged LvAOChInfo_SelectedIndexChanged;

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. When no row is selected, as happens
        /// while the selection moves between rows, nothing is raised.
        /// </summary>
        private void AOControl_LvSelectChanged(object sender, EventArgs e)
        {
            if (LvAOChInfo_SelectedIndexChanged != null)
            {
                for (int i = 0; i < lvAOverView.Items.Count; i++ )
                {
                    if (lvAOverView.Items[i].Selected)
                    {
                        LvAOChInfo_SelectedIndexChanged(i);
                        return;
                    }
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Attached to Panel2's Paint in the designer code; it draws nothing, so the panel paints
        /// as usual.
        /// </summary>
        private void splitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
