/*
 * Tests the Pulse Input and Data Log pages of the board 16 window for ID 0x454. Counts, types,
 * status and trigger modes are preset on the object returned by UI.Module before the window opens;
 * the page must then show them or write to them, and probe reads confirm what reached the module.
 * Each test resets what it changed, with LoadDefault or by clearing arrays, so later tests start
 * from zero counts and default settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;

namespace Tests
{
    public class PITests
    {
        /// <summary>
        /// Name of the channel overview ListView on the Pulse Input page.
        /// </summary>
        const string List = "lvChOverview";

        [Fact]
        public void Poll_ShowsCountsHexAndFrequency_AndChannelStatus()
        {
            var module = UI.Module(0x454, 16);
            module.PICount[0] = 255;
            module.PIType[3] = 0x51;
            // Channel 3 gets type 0x51 and a count holding the bit pattern of 12.5f, which the
            // page must show as 12.5000 under Frequency. Channel 0 shows 255 as a plain count.
            module.PICount[3] = BitConverter.ToUInt32(BitConverter.GetBytes(12.5f), 0);
            module.PIStatus[2] = (byte)ICPDAS_USBIO.ChannelStatus.Over_Range;
            var form = UI.Open(0x454, 16);
            var page = UI.Tab(form, "Pulse Input");
            UI.Find<NumericUpDown>(page, "numPollInterval").Value = 100;
            // With a 100 ms poll interval, pumping for 300 ms gives the page time to refresh the
            // list.
            UI.Pump(300);
            Assert.Equal(new[] { "255", "0", "0", "12.5000" }, UI.Column(page, List, DeviceIOPage.IDX_COLUMN_VALUE).Take(4));
            Assert.Equal(new[] { "Good", "Good", "Over_Range" }, UI.Column(page, List, DeviceIOPage.IDX_COLUMN_CH_STATUS).Take(3));
            Assert.Equal("Frequency", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_TYPE)[3]);

            UI.Find<CheckBox>(page, "chbxShowHex").Checked = true;
            UI.Pump(300);
            // Show Hex turns 255 into FF.
            Assert.Equal("FF", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_VALUE)[0]);
            form.Close();
            UI.Probe(0x454, 16).LoadDefault();
            // Clears the preset counts and status by hand, since they were set directly on the
            // module object.
            Array.Clear(module.PICount, 0, 16);
            Array.Clear(module.PIStatus, 0, 16);
        }

        [Fact]
        public void ClearCountAndStatus_SelectedRowsWithPartner_OrSetAll()
        {
            var module = UI.Module(0x454, 16);
            for (int i = 0; i < 16; i++) { module.PICount[i] = 5; module.PIStatus[i] = 3; }
            // Type 0x54 on channels 8 and 9 pairs them. Selecting rows 8 and 11 must therefore
            // clear 8, its partner 9, and 11, and leave the other thirteen channels at 5 or 3.
            module.PIType[8] = 0x54;
            module.PIType[9] = 0x54;
            var form = UI.Open(0x454, 16);
            var page = UI.Tab(form, "Pulse Input");
            UI.Select(page, List, 8, 11);
            UI.Click(page, "btnClrCount");
            Assert.Equal(new[] { 8, 9, 11 }, Enumerable.Range(0, 16).Where(i => module.PICount[i] == 0));
            UI.Click(page, "btnClrChStatus");
            Assert.Equal(new[] { 8, 9, 11 }, Enumerable.Range(0, 16).Where(i => module.PIStatus[i] == 0));

            // With Set All checked, both buttons must act on every channel regardless of the
            // selection.
            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            UI.Click(page, "btnClrChStatus");
            UI.Click(page, "btnClrCount");
            Assert.All(module.PIStatus, s => Assert.Equal((byte)ICPDAS_USBIO.ChannelStatus.Good, s));
            Assert.All(module.PICount, c => Assert.Equal(0u, c));
            form.Close();
            UI.Probe(0x454, 16).LoadDefault();
        }

        [Fact]
        public void SetType_PairedTypesTakeThePartnerAlong()
        {
            var form = UI.Open(0x454, 16);
            var probe = UI.Probe(0x454, 16);
            var page = UI.Tab(form, "Pulse Input");
            var types = new byte[16];
            // Choosing Pulse/Direction Counter for row 10 writes 0x55 to channels 10 and 11.
            // Choosing Frequency from row 11 then writes 0x51 to both, so the partner is taken
            // along from either channel.
            UI.Select(page, List, 10);
            UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem = "Pulse/Direction Counter";
            UI.Click(page, "btnSetType");
            probe.PI_GetTypeCode(types);
            Assert.Equal(new[] { 10, 11 }, Enumerable.Range(0, 16).Where(i => types[i] == 0x55));
            Assert.Equal("Pulse/Direction Counter", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_TYPE)[11]);

            UI.Select(page, List, 11);
            UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem = "Frequency";
            UI.Click(page, "btnSetType");
            probe.PI_GetTypeCode(types);
            Assert.Equal(new[] { 10, 11 }, Enumerable.Range(0, 16).Where(i => types[i] == 0x51));
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void TriggerIsolationAndFilter_ReachModule_AndShowAgainOnRowSelect()
        {
            // Channel 0 starts with trigger mode 3. Selecting it and pressing Set must keep 3, so
            // the combo box has to hold the module's value after the row is selected.
            UI.Module(0x454, 16).PITrigMode[0] = 3;
            var form = UI.Open(0x454, 16);
            var probe = UI.Probe(0x454, 16);
            var page = UI.Tab(form, "Pulse Input");
            UI.Select(page, List, 0);
            UI.Click(page, "btnSetTriMode");
            UI.Select(page, List, 12);
            UI.Find<ComboBox>(page, "cbxTrigMode").SelectedIndex = 2;
            UI.Click(page, "btnSetTriMode");
            UI.Select(page, List, 9);
            UI.Find<ComboBox>(page, "cbxChIsolated").SelectedIndex = 1;
            UI.Click(page, "btnSetChIsolatedFlag");
            UI.Select(page, List, 13);
            UI.Find<CheckBox>(page, "chbxLPFilter").Checked = true;
            UI.Find<NumericUpDown>(page, "numLPWidth").Value = 50;
            UI.Click(page, "btnSetLPFSetting");

            var trig = new byte[16];
            // Isolation and filter enable are bit masks with eight channels per byte: channel 9 is
            // bit 1 of byte 1 (0x02), and channel 13 is bit 5 of byte 1 (0x20). Trigger mode and
            // filter width have one entry per channel.
            var iso = new byte[2];
            var lpf = new byte[2];
            var width = new ushort[16];
            probe.PI_GetTriggerMode(trig);
            probe.PI_GetChIsolatedFlag(iso);
            probe.PI_GetLPFilterEnable(lpf);
            probe.PI_GetLPFilterWidth(width);
            Assert.Equal(new[] { 12 }, Enumerable.Range(0, 16).Where(i => trig[i] == 2));
            Assert.Equal(3, trig[0]);
            Assert.Equal(new byte[] { 0, 0x02 }, iso);
            Assert.Equal(new byte[] { 0, 0x20 }, lpf);
            Assert.Equal(new[] { 13 }, Enumerable.Range(0, 16).Where(i => width[i] == 50));

            // Selecting a row must load that channel's settings back into the controls. Row 9
            // shows isolation 1 and no filter, row 13 shows the filter with width 50 and isolation
            // 0, and row 12 shows trigger mode 2.
            UI.Select(page, List, 9);
            Assert.Equal(1, UI.Find<ComboBox>(page, "cbxChIsolated").SelectedIndex);
            Assert.False(UI.Find<CheckBox>(page, "chbxLPFilter").Checked);
            UI.Select(page, List, 13);
            Assert.True(UI.Find<CheckBox>(page, "chbxLPFilter").Checked);
            Assert.Equal(50, UI.Find<NumericUpDown>(page, "numLPWidth").Value);
            Assert.Equal(0, UI.Find<ComboBox>(page, "cbxChIsolated").SelectedIndex);
            UI.Select(page, List, 12);
            Assert.Equal(2, UI.Find<ComboBox>(page, "cbxTrigMode").SelectedIndex);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void DataLog_SamplesTheChannelRangeIntoTheTable()
        {
            var module = UI.Module(0x454, 16);
            module.PICount[2] = 7;
            module.PICount[3] = 9;
            var form = UI.Open(0x454, 16);
            var page = UI.Tab(form, "Data Log");
            // Logs channels 2 and 3 with width 1000 and sample rate 10. The settings group must
            // stay disabled while logging, and the test expects 10 rows.
            UI.Find<NumericUpDown>(page, "numStartCh").Value = 2;
            UI.Find<NumericUpDown>(page, "numTotalCh").Value = 2;
            UI.Find<NumericUpDown>(page, "numLogWidth").Value = 1000;
            UI.Find<NumericUpDown>(page, "numSampleRate").Value = 10;
            UI.Click(page, "btnStart");
            Assert.False(UI.Find<GroupBox>(page, "gbxLogSetting").Enabled);
            var table = UI.Find<ListView>(page, "lvDataLog");
            // Pumps in 100 ms steps, up to 50 times, only until the first row appears, and then
            // checks the row count directly.
            for (int i = 0; i < 50 && table.Items.Count == 0; i++) UI.Pump(100);

            Assert.Equal(10, table.Items.Count);
            // The last row must read 9, then channel 2 with 7 and channel 3 with 9, matching the
            // preset counts.
            Assert.Equal(new[] { "9", "2", "7", "3", "9" }, table.Items[9].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.True(UI.Find<GroupBox>(page, "gbxLogSetting").Enabled);
            // A clean run must leave the window's log empty.
            Assert.Empty(UI.Log(form));
            form.Close();
            // Resets the preset counts.
            module.PICount[2] = module.PICount[3] = 0;
        }
    }
}
