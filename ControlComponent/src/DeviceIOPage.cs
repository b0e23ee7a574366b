/*
 * A user control whose right side holds a caller's setting control and whose left side holds a
 * strip of poll-interval and checkbox controls above either the channel list or a caller's IO
 * control. Callers fill list columns through UpdateDataListView, which moves the call onto the UI
 * thread and writes one value per row. Row selection and poll-interval changes are passed on
 * through two events. IsColumnWidthChanged is set by any column resize and cleared only by the
 * public AdjustListViewColumns, so outside code can tell when widths need refitting.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
    public partial class DeviceIOPage : UserControl
    {
        /// <summary>
        /// strVal[i] is written to row i in the column at idxColumn.
        /// </summary>
        public delegate void DataListViewCallback(int idxColumn, string[] strVal);
        /// <summary>
        /// Both constructors point this at DataListView_ThreadUpdate, so it may be called from any
        /// thread.
        /// </summary>
        public DataListViewCallback UpdateDataListView;

        public delegate void EventHandler_LvChInfo_SelectedIndexChanged(int idxSel);
        /// <summary>
        /// Receives the index of the first selected row.
        /// </summary>
        public event EventHandler_LvChInfo_SelectedIndexChanged LvChInfo_SelectedIndexChanged;

        public delegate void EventHandler_numPollInterval_ValueChanged(int iPollInterval);
        /// <summary>
        /// Receives the spinner value as an int; the designer limits it to 100 through 5000.
        /// </summary>
        public event EventHandler_numPollInterval_ValueChanged NumPollInterval_ValueChanged;

        public static int IDX_COLUMN_CHANNEL = 0;
        public static int IDX_COLUMN_TYPE = 1;
        public static int IDX_COLUMN_VALUE = 2;
        public static int IDX_COLUMN_CH_STATUS = 3;

        /// <summary>
        /// These share positions 1 and 2 with IDX_COLUMN_TYPE and IDX_COLUMN_VALUE.
        /// </summary>
        public static int IDX_COLUMN_EXP_VALUE = 1;
        public static int IDX_COLUMN_CUR_VALUE = 2;

        public static int NUM_AI_DATACOLUMN = 4;
        public static int NUM_AO_DATACOLUMN = 3;

        //protect update data of columns by listview performance
        public bool IsColumnWidthChanged;

        private readonly string[] DataAreaColumnNames = new string[] { "Ch", "Type", "Value", "Ch Status" };

        #region Private Methods
        /// <summary>
        /// A width of -2 makes WinForms size the column automatically. Column 0 is always sized
        /// this way. Any other column is sized only if some row has text in it, and is otherwise
        /// set to width 0 to hide it. For example, if every row's Ch Status is empty, that column
        /// disappears. With no rows, every column except Ch is hidden.
        /// </summary>
        private static void AdjustListViewColumns(ref ListView listView)
        {
            listView.BeginUpdate();
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                if (i == 0)
                {
                    listView.Columns[i].Width = -2;
                    continue;
                }

                bool bNoValue = true;
                foreach (ListViewItem li in listView.Items)
                {
                    if (li.SubItems[i].Text != "")
                    {
                        bNoValue = false;
                        listView.Columns[i].Width = -2;
                        break;
                    }
                }

                if (bNoValue)
                    listView.Columns[i].Width = 0;
            }
            listView.EndUpdate();
        }

        public void AdjustListViewColumns()
        {
            // The resizes made here raise ColumnWidthChanged, so the flag is cleared afterwards
            // and only reflects later changes.
            AdjustListViewColumns(ref	lvChOverview);
            IsColumnWidthChanged = false;
        }


        private static void SetListViewColumns(ref ListView listView, string[] columns)
        {
            // Clear drops both items and columns, so the list is left with headers and no rows.
            listView.Clear();
            for (int i = 0; i < columns.Length; i++)
            {
                ColumnHeader column = new ColumnHeader();
                column.Text = columns[i];
                listView.Columns.Add(column);
            }
            AdjustListViewColumns(ref listView);
        }
        #endregion

        #region Public Properties
        public ListView DataListView
        {
            get { return lvChOverview; }
        }
        public Control SettingControl
        {
            get
            {
                // Returns the control placed by a constructor, or null if the panel is empty.
                if (splitContainerMain.Panel2.Controls.Count > 0)
                    return splitContainerMain.Panel2.Controls[0];
                else
                    return null;
            }
        }
        /// <summary>
        /// With the one-argument constructor this returns lvChOverview, because the designer put
        /// the list in this panel.
        /// </summary>
        public Control IOControl
        {
            get
            {
                if (splitContainerIO.Panel2.Controls.Count > 0)
                    return splitContainerIO.Panel2.Controls[0];
                else
                    return null;
            }
        }
        #endregion

        #region Constructor

        public DeviceIOPage(Control settingCtl)
        {
            InitializeComponent();

            IsColumnWidthChanged = false;
            SetListViewColumns(ref lvChOverview, DataAreaColumnNames);
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);

            settingCtl.Dock = DockStyle.Fill;
            splitContainerMain.Panel2.Controls.Clear();
            splitContainerMain.Panel2.Controls.Add(settingCtl);
        }

        /// <summary>
        /// The IO control takes the list's place, but the list and UpdateDataListView are set up as
        /// in the one-argument constructor.
        /// </summary>
        public DeviceIOPage(Control settingCtl, Control IOCtl, bool i_bVisiablePollingInterval, bool i_bVisiableHideCtlPanel, bool i_bVisiableHex)
        {
            InitializeComponent();

            IsColumnWidthChanged = false;
            SetListViewColumns(ref lvChOverview, DataAreaColumnNames);
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);

            IOCtl.Dock = DockStyle.Fill;
            splitContainerIO.Panel2.Controls.Clear();
            splitContainerIO.Panel2.Controls.Add(IOCtl);

            settingCtl.Dock = DockStyle.Fill;
            splitContainerMain.Panel2.Controls.Clear();
            splitContainerMain.Panel2.Controls.Add(settingCtl);

            labPollInterval.Visible = i_bVisiablePollingInterval;
            labms.Visible = i_bVisiablePollingInterval;
            numPollInterval.Visible = i_bVisiablePollingInterval;
            chbxHideControl.Visible = i_bVisiableHideCtlPanel;
            chbxShowHex.Visible = i_bVisiableHex;

            // The strip shrinks to 30 px when only the poll-interval row is shown, and collapses
            // entirely when nothing in it is shown.
            if (!i_bVisiableHideCtlPanel && !i_bVisiableHex)
            {
                if (!i_bVisiablePollingInterval)
                    splitContainerIO.Panel1Collapsed = true;
                else
                    splitContainerIO.SplitterDistance = 30;
            }
        }
        #endregion

        private void chbxHideControl_CheckedChanged(object sender, EventArgs e)
        {
            // Collapsing Panel2 lets the IO side fill the whole width.
            splitContainerMain.Panel2Collapsed = chbxHideControl.Checked;
        }

        private void lvChOverview_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LvChInfo_SelectedIndexChanged != null)
            {
                // Nothing is raised when the selection becomes empty.
                for (int idx = 0; idx < lvChOverview.Items.Count; idx++)
                {
                    if (lvChOverview.Items[idx].Selected)
                    {
                        LvChInfo_SelectedIndexChanged(idx);
                        break;
                    }
                }
            }
        }

        private void lvChOverview_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            IsColumnWidthChanged = true;
        }

        private void numPollInterval_ValueChanged(object sender, EventArgs e)
        {
            // The spinner has no decimal places set, so the conversion does not lose a fraction.
            if (NumPollInterval_ValueChanged != null)
                NumPollInterval_ValueChanged(Convert.ToInt32(numPollInterval.Value));
        }

        private void DataListView_ThreadUpdate(int idxColumn, string[] strVal)
        {
            // Invoke is synchronous, so a worker thread waits until the UI thread has applied the
            // values.
            if (lvChOverview.InvokeRequired)
            {
                lvChOverview.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), new object[] { idxColumn, strVal });
            }
            else
            {
                if (strVal == null)
                    return;

                // Rows are never created here, so the list must already hold items. Extra values
                // are dropped: with 3 rows and 5 values, rows 0 to 2 are written and the rest are
                // ignored.
                for (int idxSub = 0; idxSub < strVal.Length; idxSub++)
                {
                    if (idxSub < lvChOverview.Items.Count)
                    {
                        // Text is assigned only when it changes, which avoids redrawing unchanged
                        // cells.
                        if (lvChOverview.Items[idxSub].SubItems[idxColumn].Text != strVal[idxSub])
                            lvChOverview.Items[idxSub].SubItems[idxColumn].Text = strVal[idxSub];
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Callers read this to choose how to format values before pushing them.
        /// </summary>
        public bool IsShowHex
        {
            get { return chbxShowHex.Checked; }
        }

        /// <summary>
        /// Shows or hides the hex checkbox after construction.
        /// </summary>
        public void VisiableShowRawData(bool bIsShow)
        {
            chbxShowHex.Visible = bIsShow;
        }

    }
}
