/*
 * Drives the Analog Input tab of a module window against the simulated modules. Each test sets
 * controls, presses buttons and pumps the message loop so that polling and the handlers run. It
 * then checks the grid and controls, and reads the module back through a second handle from
 * UI.Probe. The tests share these modules, so each one puts back the inputs and settings it
 * changed.
 */
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;

namespace Tests
{
    public class AITests
    {
        const string List = "lvChOverview";

        [Fact]
        public void Poll_ShowsReadingsAndStatus_InEngineeringOrHex()
        {
            var module = UI.Module(0x41A, 1);
            // Inputs are set on the simulated module before the window opens, so the first poll
            // already sees them.
            module.AIValue[0] = 10f;
            module.AIStatus[1] = (byte)ICPDAS_USBIO.ChannelStatus.Over_Range;
            var form = UI.Open(0x41A, 1);
            var page = UI.Tab(form, "Analog Input");
            UI.Find<NumericUpDown>(page, "numPollInterval").Value = 100;
            UI.Pump(300);
            Assert.Equal("10.0000", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_VALUE)[0]);
            Assert.Equal(new[] { "Good", "Over_Range" }, UI.Column(page, List, DeviceIOPage.IDX_COLUMN_CH_STATUS).Take(2));

            // With hex display on, the channel 0 reading of 10 is expected as the hex text 0xBFFF
            // instead of the scaled value.
            UI.Find<CheckBox>(page, "chbxShowHex").Checked = true;
            UI.Pump(300);
            Assert.Equal("0xBFFF", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_VALUE)[0]);
            form.Close();
            module.AIValue[0] = 0;
            module.AIStatus[1] = 0;
        }

        [Fact]
        public void ChannelEnable_SelectedRowsAboveChannel7_AndSetAll()
        {
            var form = UI.Open(0x40B, 2);
            var probe = UI.Probe(0x40B, 2);
            var page = UI.Tab(form, "Analog Input");
            UI.Find<NumericUpDown>(page, "numPollInterval").Value = 100;
            // Rows 3 and 10 are disabled together. Channel 3 is bit 3 of byte 0 (0xFF without 0x08
            // gives 0xF7), and channel 10 is bit 2 of byte 1 (0xFF without 0x04 gives 0xFB).
            UI.Select(page, List, 3, 10);
            UI.Click(page, "btnChDisable");
            var enable = new byte[2];
            probe.AI_GetChEnable(enable);
            Assert.Equal(new byte[] { 0xF7, 0xFB }, enable);
            UI.Pump(300);
            var values = UI.Column(page, List, DeviceIOPage.IDX_COLUMN_VALUE);
            // A disabled channel shows stars instead of a reading, while channel 11 keeps the
            // polled zero.
            Assert.Equal("*****", values[10]);
            Assert.Equal("0.0000", values[11]);
            UI.Select(page, List, 10);
            Assert.True(UI.Find<Button>(page, "btnChEnable").Enabled);

            // Set All makes Enable act on every channel, not only the selected row, so both bytes
            // return to 0xFF.
            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            UI.Click(page, "btnChEnable");
            probe.AI_GetChEnable(enable);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, enable);
            form.Close();
        }

        [Fact]
        public void SetType_ReachesModule_TypeColumnAndComboFollow()
        {
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            var page = UI.Tab(form, "Analog Input");
            // Only row 2 is selected, so the type change must reach channel 2 alone; the other
            // four channels keep 0x06.
            UI.Select(page, List, 2);
            UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem = "+4 ~ +20 mA";
            UI.Click(page, "btnSetType");
            var types = new byte[5];
            probe.AI_GetTypeCode(types);
            Assert.Equal(new byte[] { 0x06, 0x06, 0x07, 0x06, 0x06 }, types);
            Assert.Equal("+4 ~ +20 mA", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_TYPE)[2]);
            // Selecting another row and then row 2 again makes the combo box reload from that row,
            // so it shows the stored type.
            UI.Select(page, List, 0);
            UI.Select(page, List, 2);
            Assert.Equal("+4 ~ +20 mA", UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void SampleRate_0x41A_ReachesModule_AndShowsAgain()
        {
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            var page = UI.Tab(form, "Analog Input");
            // Index 1 is expected to set 200 on all five channels, with no row selected.
            UI.Find<ComboBox>(page, "cbxSampleRate").SelectedIndex = 1;
            UI.Click(page, "btnSetSamplerate");
            var rates = new uint[5];
            probe.AI_GetChSampleRate(rates);
            Assert.Equal(new uint[] { 200, 200, 200, 200, 200 }, rates);
            form.Close();

            // A new window reads the rate from the module, so the combo box must come back at
            // index 1.
            form = UI.Open(0x41A, 1);
            page = UI.Tab(form, "Analog Input");
            Assert.Equal(1, UI.Find<ComboBox>(page, "cbxSampleRate").SelectedIndex);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void DeviceAndCJCSettings_0x40B_ReachModule_CJCTemperatureShows()
        {
            // The CJC reading and a nonzero filter rejection are set on the simulated module
            // before the window opens.
            UI.Module(0x40B, 2).CJCValue = 23.5f;
            UI.Module(0x40B, 2).AIFilterRejection = 5;
            var form = UI.Open(0x40B, 2);
            var probe = UI.Probe(0x40B, 2);
            var page = UI.Tab(form, "Analog Input");
            // This first press sends the settings as loaded. The asserts expect the module to hold
            // what the later press sends, index 1 for both combo boxes.
            UI.Click(page, "btnSetDeviceSetting");
            UI.Find<ComboBox>(page, "cbxFilterRejection").SelectedIndex = 1;
            UI.Find<ComboBox>(page, "cbxWireDetection").SelectedIndex = 1;
            UI.Click(page, "btnSetDeviceSetting");
            // The CJC enable box is cleared while the offset of 1.25 is sent, so the module must
            // hold CJC off together with that offset.
            UI.Find<CheckBox>(page, "chbxCJCOffsetEnable").Checked = false;
            UI.Find<NumericUpDown>(page, "numCJCOffset").Value = 1.25m;
            UI.Click(page, "btnSetCJCOffset");
            // Only row 9 is selected, so channel 9 must be the only nonzero entry of the 16.
            UI.Select(page, List, 9);
            UI.Find<NumericUpDown>(page, "numChCJCOffset").Value = 0.5m;
            UI.Click(page, "btnSetChCJCOffset");

            byte rejection, wire, cjc;
            float offset;
            var chOffset = new float[16];
            probe.AI_GetFilterRejection(out rejection);
            probe.AI_GetWireDetectEnable(out wire);
            probe.AI_GetCJCEnable(out cjc);
            probe.AI_GetCJCOffset(out offset);
            probe.AI_GetChCJCOffset(chOffset);
            Assert.Equal(new byte[] { 1, 1, 0 }, new[] { rejection, wire, cjc });
            Assert.Equal(1.25f, offset);
            Assert.Equal(new[] { 9 }, Enumerable.Range(0, 16).Where(i => chOffset[i] != 0));
            Assert.Equal(0.5f, chOffset[9]);

            // Waits over a second before the CJC temperature box is expected to show 23.5 as float
            // text.
            UI.Pump(1300);
            Assert.Equal(23.5f.ToString(), UI.Find<TextBox>(page, "txtCJCTemp").Text);
            UI.Select(page, List, 0);
            UI.Select(page, List, 9);
            Assert.Equal(0.5m, UI.Find<NumericUpDown>(page, "numChCJCOffset").Value);
            form.Close();
            probe.LoadDefault();
            UI.Module(0x40B, 2).CJCValue = 0;
        }

        [Fact]
        public void TypeAndAlarms_0x1000_SetTogether_StatusFollows_ClearLatchOfSelectedRows()
        {
            var module = UI.Module(0x1000, 3);
            var form = UI.Open(0x1000, 3);
            var probe = UI.Probe(0x1000, 3);
            var page = UI.Tab(form, "Analog Input");
            UI.Find<NumericUpDown>(page, "numPollInterval").Value = 100;
            UI.Select(page, List, 1);
            // This press with an empty high limit comes before the real settings. The asserts
            // below expect the module to hold only what the second press sends.
            UI.Find<TextBox>(page, "txtHiAlarmLimit").Text = "";
            UI.Click(page, "btnSetAITypeAlarm");
            UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem = "0 ~ +20 mA";
            UI.Find<CheckBox>(page, "chbxHiAlarmEnable").Checked = true;
            UI.Find<ComboBox>(page, "cbxHiAlarmMode").SelectedIndex = 1;
            UI.Find<TextBox>(page, "txtHiAlarmLimit").Text = "15";
            UI.Find<CheckBox>(page, "chbxLoAlarmEnable").Checked = true;
            UI.Find<ComboBox>(page, "cbxLoAlarmMode").SelectedIndex = 0;
            UI.Find<TextBox>(page, "txtLoAlarmLimit").Text = "2";
            // Set All applies the type and both alarms to all four channels. That gives enable
            // masks of 0x0F, and mode masks of 0x0F for high index 1 and 0x00 for low index 0.
            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            UI.Click(page, "btnSetAITypeAlarm");

            var types = new byte[4];
            byte hiEnable, loEnable, hiMode, loMode;
            var hi = new float[4];
            var lo = new float[4];
            probe.AI_GetTypeCode(types);
            probe.AI_GetAlarmEnable(out hiEnable, out loEnable);
            probe.AI_GetAlarmMode(out hiMode, out loMode);
            probe.AI_GetAlarmLimitAnalog(hi, lo);
            Assert.Equal(new byte[] { 0x1A, 0x1A, 0x1A, 0x1A }, types);
            Assert.Equal(new byte[] { 0x0F, 0x0F, 0x0F, 0x00 }, new[] { hiEnable, loEnable, hiMode, loMode });
            Assert.Equal(new float[] { 15, 15, 15, 15 }, hi);
            Assert.Equal(new float[] { 2, 2, 2, 2 }, lo);
            Assert.Equal("mA", UI.Find<Label>(page, "lbHiUnit").Text);
            Assert.Equal("0 ~ +20 mA", UI.Column(page, List, DeviceIOPage.IDX_COLUMN_TYPE)[3]);

            // Readings of 16 pass the high limit of 15 on every channel and stay above the low
            // limit of 2.
            for (int i = 0; i < 4; i++) module.AIValue[i] = 16;
            UI.Pump(300);
            Assert.True(UI.Find<CheckBox>(page, "chbxHiStatus").Checked);
            Assert.False(UI.Find<CheckBox>(page, "chbxLoStatus").Checked);
            // When the readings drop back to 10, High status must stay checked, so the status
            // holds until it is cleared.
            for (int i = 0; i < 4; i++) module.AIValue[i] = 10;
            UI.Pump(300);
            Assert.True(UI.Find<CheckBox>(page, "chbxHiStatus").Checked);

            UI.Find<CheckBox>(page, "chbxSetAll").Checked = false;
            // Clearing the high latch of rows 0 and 2 takes only bits 0 and 2 out of 0x0F, which
            // leaves 0x0A.
            UI.Select(page, List, 0, 2);
            UI.Click(page, "btnClearHiAlarm");
            byte hiStatus, loStatus;
            probe.AI_GetAlarmStatus(out hiStatus, out loStatus);
            Assert.Equal(0x0A, hiStatus);

            // Channel 3 now reads 1, under the low limit of 2, so bit 3 (0x08) of the low status
            // is expected to set.
            module.AIValue[3] = 1;
            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            UI.Click(page, "btnClearHiAlarm");
            probe.AI_GetAlarmStatus(out hiStatus, out loStatus);
            Assert.Equal(new byte[] { 0, 0x08 }, new[] { hiStatus, loStatus });
            // Channel 3 still reads 1 when the low latch is cleared, and the test expects bit 3 to
            // stay set.
            UI.Click(page, "btnClearLoAlarm");
            probe.AI_GetAlarmStatus(out hiStatus, out loStatus);
            Assert.Equal(0x08, loStatus);
            form.Close();
            probe.LoadDefault();
            for (int i = 0; i < 4; i++) module.AIValue[i] = 0;
        }
    }
}
