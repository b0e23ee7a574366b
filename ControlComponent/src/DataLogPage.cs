/*
 * Shows data-log settings and a table of logged samples. Clicking Start locks the settings and
 * table, clears the table and raises StartLogClick with the chosen values. The host then fills
 * LogBuffer and calls OnBulkValueFinish with the sample count. That call builds the table from
 * LogBuffer, raises GetBulkFinish and unlocks the controls.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
	public partial class DataLogPage : UserControl
	{
		public delegate void EventHandler_GetBulkFinish();
		public delegate void EventHandler_StartLogClick(byte byStartCh, byte byTotalCh, uint uiLogWidth, float fSampleRate);

		public event EventHandler_StartLogClick StartLogClick;
		public event EventHandler_GetBulkFinish GetBulkFinish;

		/// <summary>
		/// Indexed as [channel offset from Start Ch, sample index], so it must hold at least Total
		/// Ch rows and the reported count of columns.
		/// </summary>
		public uint[,] LogBuffer;
		private int m_iTotalCh;

		public DataLogPage(int i_iChLimit, uint i_uiLogWidthLimit, uint i_uiSampleRateLimit)
		{
			InitializeComponent();
			
			m_iTotalCh = i_iChLimit;
			numStartCh.Maximum = i_iChLimit - 1;
			numTotalCh.Maximum = i_iChLimit;
			numLogWidth.Maximum = i_uiLogWidthLimit;
			numSampleRate.Maximum = i_uiSampleRateLimit;
		}

		private delegate void Callback_OnBulkValueFinish(uint uiCount);
		/// <summary>
		/// May be called from another thread; Invoke re-runs this method on the UI thread before
		/// any control is touched.
		/// </summary>
		public void OnBulkValueFinish(uint uiCount)
		{
			if(this.InvokeRequired)
			{
				Callback_OnBulkValueFinish Call_OnBulkValueFinish = new Callback_OnBulkValueFinish(OnBulkValueFinish);
				this.Invoke(Call_OnBulkValueFinish, new object[] {uiCount});
			}
			else
			{
				lvDataLog.BeginUpdate();

				ColumnHeader column;
				
				// Columns
				column = new ColumnHeader();
				column.Text = "Index";
				lvDataLog.Columns.Add(column);

				// Columns are rebuilt on each call because the Clear in btnStart_Click removes
				// columns as well as items.
				for(int i = 0; i < numTotalCh.Value; i++)
				{
					column = new ColumnHeader();
					column.Text = "Ch";
					lvDataLog.Columns.Add(column);

					column = new ColumnHeader();
					column.Text = "Value";
					lvDataLog.Columns.Add(column);
				}

				// Items
				for(UInt32 i = 0; i < uiCount; i++)
				{
					ListViewItem Item = new ListViewItem(i.ToString());
					Item.Tag = i;

					for(UInt32 j = 0; j < numTotalCh.Value; j++)
					{
						Item.SubItems.Add((numStartCh.Value + j).ToString());
						Item.SubItems.Add(LogBuffer[j , i].ToString());
					}

					lvDataLog.Items.Add(Item);
				}

				lvDataLog.EndUpdate();

				if(GetBulkFinish != null) GetBulkFinish();

				gbxLogSetting.Enabled = true;
				lvDataLog.Enabled = true;
			}
		}

		public void EnDisbtnGBXLogSetting(bool bEnable)
		{
			gbxLogSetting.Enabled = bEnable;
			lvDataLog.Enabled = bEnable;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			gbxLogSetting.Enabled = false;
			lvDataLog.Enabled = false;

			lvDataLog.Clear();

			if(StartLogClick != null) StartLogClick(Convert.ToByte(numStartCh.Value), 
													Convert.ToByte(numTotalCh.Value),
													Convert.ToUInt32(numLogWidth.Value),
													Convert.ToSingle(numSampleRate.Value));
		}

		private void numStartCh_ValueChanged(object sender, EventArgs e)
		{
			// Keeps start plus total within the channel limit, e.g. limit 8 and start 3 allow at
			// most 5 channels.
			if(m_iTotalCh != 0) numTotalCh.Maximum = m_iTotalCh - numStartCh.Value;
		}
	}
}
