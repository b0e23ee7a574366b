/*
 * Lets a host edit settings for one or more selected channels and reports each edit through events
 * instead of applying it itself. The host fills the three drop-down lists through the
 * Set...ComboBox methods, pushes current values back in through the Refresh methods, and
 * subscribes to the events. Each Set or Clear button raises its event with the state of the "Set
 * all" box, plus the selected value. Type choices are turned into codes through a stored table
 * that matches the list by position. Trigger mode and isolation choices are sent as their list
 * index.
 */
using System;
using System.Windows.Forms;

namespace ControlComponent
{
    public partial class PISettingControl : UserControl
    {
        #region 委派宣告
        /// <summary>
        /// In every delegate below, bSetAll carries the state of the "Set all" check box at the
        /// moment of the click.
        /// </summary>
        public delegate void EventHandler_ClearChCountClick(bool bSetAll);
        #endregion

        #region 委派宣告
        public delegate void EventHandler_ClearChStatusClick(bool bSetAll);
        #endregion

        #region 委派宣告
        public delegate void EventHandler_SetTypeClick(bool bSetAll, byte byTypeCode);
        #endregion

        #region 委派宣告
        public delegate void EventHandler_SetTrigModeClick(bool bSetAll, byte byTrigMode);
        #endregion

        #region 委派宣告
        public delegate void EventHandler_SetChIsolatedFlagClick(bool bSetAll, byte byChIsolated);
        #endregion

        #region 委派宣告
        public delegate void EventHandler_SetLPFClick(bool bSetAll, bool bEnableLPF, int iLPFWidth);
        #endregion

        private const string GBXChString = "Selected Channel";

        #region 事件
        public event EventHandler_ClearChCountClick ClearChCountClick;
        #endregion

        #region 事件
        public event EventHandler_ClearChStatusClick ClearChStatusClick;
        #endregion

        #region 事件
        public event EventHandler_SetTypeClick SetTypeClick;
        #endregion

        #region 事件
        public event EventHandler_SetTrigModeClick SetTrigModeClick;
        #endregion

        #region 事件
        public event EventHandler_SetChIsolatedFlagClick SetChIsolatedFlagClick;
        #endregion

        #region 事件
        public event EventHandler_SetLPFClick SetLPFClick;
        #endregion

        #region 成員
        private byte m_byPIChannel;
        /// <summary>
        /// Type codes in the same order as the cbxTypeCode items, so item i maps to code i. It
        /// stays null until SetTypeComboBox is called.
        /// </summary>
        private byte[] m_bySupportTypeCode;
        #endregion

        #region 建構元
        /// <summary>
        /// The drop-down lists start empty and stay that way until the host calls the
        /// Set...ComboBox methods.
        /// </summary>
        public PISettingControl(byte i_byPIChannel)
        {
            InitializeComponent();
            m_byPIChannel = i_byPIChannel;
        }
        #endregion

        #region Combox下拉選單設定
        /// <summary>
        /// The codes are copied into a new array, so later changes to the caller's array do not
        /// affect the mapping. Names and codes are paired by position.
        /// </summary>
        public void SetTypeComboBox(string[] szType, byte[] byCode)
        {
            SetComboBox(cbxTypeCode, szType);
            m_bySupportTypeCode = new byte[byCode.Length];
            Array.Copy(byCode, m_bySupportTypeCode, byCode.Length);
        }

        public void SetTrigModeComboBox(string[] szTrigMode)
        {
            SetComboBox(cbxTrigMode, szTrigMode);
        }

        public void SetChIsolatedComboBox(string[] szChIsolated)
        {
            SetComboBox(cbxChIsolated, szChIsolated);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold off repainting while the items are replaced. The first
        /// item is selected when there is one; otherwise the Clear leaves no selection.
        /// </summary>
        private void SetComboBox(ComboBox cbxToSet, string[] szItem)
        {
            cbxToSet.BeginUpdate();
            cbxToSet.Items.Clear();
            for (int i = 0; i < szItem.Length; i++)
            {
                cbxToSet.Items.Add(szItem[i]);
            }
            if (cbxToSet.Items.Count > 0)
                cbxToSet.SelectedIndex = 0;

            cbxToSet.EndUpdate();
        }
        #endregion

        #region 根據傳入整數index刷新Combox項目
        /// <summary>
        /// An index past the last item clears the selection. For example, with 3 items, 5 gives -1
        /// and 2 selects the third item.
        /// </summary>
        public void RefreshType(int i_iIdx)
        {
            if (i_iIdx > (cbxTypeCode.Items.Count - 1))
                cbxTypeCode.SelectedIndex = -1;
            else
                cbxTypeCode.SelectedIndex = i_iIdx;
        }

        /// <summary>
        /// Array.BinarySearch finds codes reliably only if the code table is sorted in ascending
        /// order. A code that is not found gives a negative result and leaves the current selection
        /// unchanged.
        /// </summary>
        public void RefreshType(byte byTypeCode)
        {
            int iIdx = Array.BinarySearch(m_bySupportTypeCode, byTypeCode);
            if (iIdx >= 0)
                cbxTypeCode.SelectedIndex = iIdx;
        }

        /// <summary>
        /// Uses the same past-the-end rule as RefreshType(int).
        /// </summary>
        public void RefreshTrigMode(int i_iIdx)
        {
            if (i_iIdx > (cbxTrigMode.Items.Count - 1))
                cbxTrigMode.SelectedIndex = -1;
            else
                cbxTrigMode.SelectedIndex = i_iIdx;
        }

        public void RefreshChIsolatedFlag(int i_iIdx)
        {
            if (i_iIdx > (cbxChIsolated.Items.Count - 1))
                cbxChIsolated.SelectedIndex = -1;
            else
                cbxChIsolated.SelectedIndex = i_iIdx;
        }
        #endregion

        #region 根據傳入數值刷新LPF設定
        /// <summary>
        /// Setting Checked raises CheckedChanged, which also enables or disables the width box. A
        /// width above 32767, the box's Maximum, makes the Value setter throw.
        /// </summary>
        public void RefreshLPF(bool i_bEnable, UInt16 i_usLPFWidth)
        {
            chbxLPFilter.Checked = i_bEnable;
            numLPWidth.Value = Convert.ToDecimal(i_usLPFWidth);
        }
        #endregion

        #region 根據傳入數值刷新通道選取狀況
        /// <summary>
        /// Rewrites the group box caption to list the channel numbers it is given.
        /// </summary>
        public void RefreshChSelectString(int[] i_iSelCh)
        {
            string szAppendString = " (";
            for (int i = 0; i < i_iSelCh.Length; i++)
                szAppendString += i_iSelCh[i].ToString() + ", ";

            // Drops the trailing ", ", so {1, 3} gives "Selected Channel (1, 3)". An empty array
            // gives "Selected Channel ()".
            if (i_iSelCh.Length > 0)
                szAppendString = szAppendString.Substring(0, szAppendString.Length - 2);
            szAppendString += ")";
            gbxSelCh.Text = GBXChString + szAppendString;
        }
        #endregion

        #region 當使用者勾選啟用LP Filter時，修改寬度欄位是否能修改
        /// <summary>
        /// This also runs when RefreshLPF changes Checked, so the width box stays editable only
        /// while the filter is on.
        /// </summary>
        private void chbxLPFilter_CheckedChanged(object sender, EventArgs e)
        {
            numLPWidth.Enabled = chbxLPFilter.Checked;
        }
        #endregion

        private void btnSetType_Click(object sender, EventArgs e)
        {
            // With no item selected (index -1) nothing is sent.
            if (SetTypeClick != null && cbxTypeCode.SelectedIndex >= 0)
                SetTypeClick(chbxSetAll.Checked, m_bySupportTypeCode[cbxTypeCode.SelectedIndex]);
        }

        /// <summary>
        /// The list index itself is sent as the mode byte, so the item order given to
        /// SetTrigModeComboBox must match the mode values.
        /// </summary>
        private void btnSetTriMode_Click(object sender, EventArgs e)
        {
            if (SetTrigModeClick != null && cbxTrigMode.SelectedIndex >= 0)
                SetTrigModeClick(chbxSetAll.Checked, Convert.ToByte(cbxTrigMode.SelectedIndex));
        }

        /// <summary>
        /// The width is sent even when the filter is unchecked, converted from the box's decimal
        /// value to int.
        /// </summary>
        private void btnSetLPFSetting_Click(object sender, EventArgs e)
        {
            if (SetLPFClick != null)
                SetLPFClick(chbxSetAll.Checked, chbxLPFilter.Checked, Convert.ToInt32(numLPWidth.Value));
        }

        private void btnClrCount_Click(object sender, EventArgs e)
        {
            if (ClearChCountClick != null)
                ClearChCountClick(chbxSetAll.Checked);
        }

        private void btnClrChStatus_Click(object sender, EventArgs e)
        {
            if (ClearChStatusClick != null)
                ClearChStatusClick(chbxSetAll.Checked);
        }

        /// <summary>
        /// As with trigger mode, the selected index is sent as the flag byte.
        /// </summary>
        private void btnSetChIsolatedFlag_Click(object sender, EventArgs e)
        {
            if (SetChIsolatedFlagClick != null && cbxChIsolated.SelectedIndex >= 0)
                SetChIsolatedFlagClick(chbxSetAll.Checked, Convert.ToByte(cbxChIsolated.SelectedIndex));
        }
    }
}
