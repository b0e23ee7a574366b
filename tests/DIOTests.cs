/*
 * Exercises the Digital Input and Digital Output tabs against the simulated modules. It covers
 * polled levels and counters, the DI filter, inverse and edge settings, and counter clearing. On
 * the output side it covers DO writes through light pictures and per-port hex boxes, a refused
 * write, and the power-on, safety and inverse settings. Controls built at run time are found by
 * integer Tag: light and check box tags count channels at 8 per port, and hex box tags count
 * ports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;

namespace Tests
{
    public class DIOTests
    {
        static ListViewItem[] DIRows(Control page)
        {
            // The DI grid is the single list view inside DIOControl.
            return UI.Find<DIOControl>(page, "DIOControl").Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToArray();
        }

        [Fact]
        public void DIPoll_ShowsLevelsCountersAndPortBox_AtThePollInterval()
        {
            var module = UI.Module(0x41A, 1);
            // 0x05 sets levels on channels 0 and 2 of port 0, and channel 2's counter is set to 7.
            module.DILevel[0] = 0x05;
            module.DICounter[2] = 7;
            var form = UI.Open(0x41A, 1);
            var page = UI.Tab(form, "Digital Input");
            UI.Find<NumericUpDown>(page, "numPollInterval").Value = 100;
            ((DeviceIOPage)page.Controls[0]).UpdateDataListView(DeviceIOPage.IDX_COLUMN_VALUE, new[] { "1" });
            UI.Pump(400);
            var rows = DIRows(page);
            Assert.Equal(new[] { "True", "False", "True", "False" }, rows.Take(4).Select(r => r.SubItems[1].Text));
            Assert.Equal("7", rows[2].SubItems[2].Text);
            // The port 0 hex box, Tag 0, shows the whole byte in two digits.
            Assert.Equal("05", UI.Tagged<TextBox>(UI.Find<DIOControl>(page, "DIOControl"), 0).Text);

            // Only bit 7 is set now, so row 7 must turn True on a later poll.
            module.DILevel[0] = 0x80;
            UI.Pump(300);
            Assert.Equal("True", DIRows(page)[7].SubItems[1].Text);
            form.Close();
            module.DILevel[0] = 0;
            module.DICounter[2] = 0;
        }

        [Fact]
        public void DISettings_SaveReachesModule_AndShowAgainOnTabSelect_InverseInvertsLevels()
        {
            UI.Module(0x41A, 1).DILevel[0] = 0x05;
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            var page = UI.Tab(form, "Digital Input");
            UI.Find<TextBox>(page, "txtFilterWidth").Text = "25";
            UI.Click(page, "btnSetDFWidth");
            // 70000 is beyond the ushort range of the filter width, and the module is expected to
            // keep 25.
            UI.Find<TextBox>(page, "txtFilterWidth").Text = "70000";
            UI.Click(page, "btnSetDFWidth");
            UI.Find<CheckBox>(page, "chbxDIValueInverse").Checked = true;
            UI.Click(page, "btnSetDIInverse");
            UI.Find<RadioButton>(page, "rdbtnRisingEdge").Checked = true;
            UI.Click(page, "btnSetCntEdgeTrig");

            ushort width; uint inverse, edge;
            probe.DI_GetDigitalFilterWidth(out width);
            probe.DI_GetDigitalValueInverse(out inverse);
            probe.DI_GetCntEdgeTrigger(out edge);
            Assert.Equal(new uint[] { 25, 1, 1 }, new uint[] { width, inverse, edge });
            var levels = new byte[1];
            probe.DI_ReadValue(levels);
            // With inverse on, a level of 0x05 reads back as its complement, 0xFA.
            Assert.Equal(0xFA, levels[0]);

            // These controls change without saving. Leaving and reselecting the tab must reload
            // all three settings from the module.
            UI.Find<TextBox>(page, "txtFilterWidth").Text = "0";
            UI.Find<CheckBox>(page, "chbxDIValueInverse").Checked = false;
            UI.Find<RadioButton>(page, "rdbtnFallingEdge").Checked = true;
            UI.Tab(form, "Information");
            UI.Tab(form, "Digital Input");
            Assert.Equal("25", UI.Find<TextBox>(page, "txtFilterWidth").Text);
            Assert.True(UI.Find<CheckBox>(page, "chbxDIValueInverse").Checked);
            Assert.True(UI.Find<RadioButton>(page, "rdbtnRisingEdge").Checked);
            form.Close();
            probe.LoadDefault();
            UI.Module(0x41A, 1).DILevel[0] = 0;
        }

        [Fact]
        public void CounterClear_ZeroesPickedCountersOnly_ByBoxOrHex_ThenResetsTheBoxes()
        {
            var module = UI.Module(0x41A, 1);
            for (int i = 0; i < 8; i++) module.DICounter[i] = (uint)(10 + i);
            var form = UI.Open(0x41A, 1);
            var settings = UI.Find<DISettingControl>(UI.Tab(form, "Digital Input"), "DISettingControl");
            // Check boxes tagged 1 and 3 pick counters 1 and 3, which the hex box mirrors as bits
            // 1 and 3, 0x0A.
            UI.Tagged<CheckBox>(settings, 1).Checked = true;
            UI.Tagged<CheckBox>(settings, 3).Checked = true;
            var hex = UI.Tagged<TextBox>(settings, 0);
            Assert.Equal("0A", hex.Text);
            UI.Click(settings, "btnClrCnt");
            Assert.Equal(new uint[] { 10, 0, 12, 0, 14, 15, 16, 17 }, module.DICounter);
            // After the clear the picks reset: the box reads 00 and the check boxes are unchecked.
            Assert.Equal("00", hex.Text);
            Assert.False(UI.Tagged<CheckBox>(settings, 1).Checked);

            // Entering C0 picks channels 6 and 7 through the hex box alone, and only those
            // counters are zeroed.
            UI.Enter(hex, "C0");
            UI.Click(settings, "btnClrCnt");
            Assert.Equal(new uint[] { 10, 0, 12, 0, 14, 15, 0, 0 }, module.DICounter);
            var percent = new KeyPressEventArgs('%');
            UI.Raise(hex, "OnKeyPress", percent);
            // The % key is marked handled, so it never reaches the box.
            Assert.True(percent.Handled);
            UI.Enter(hex, "");
            Assert.Equal("00", hex.Text);
            form.Close();
            Array.Clear(module.DICounter, 0, 8);
        }

        [Fact]
        public void DOWrite_LightAndPortHexReachModule_OnAnyPort_ReadbackShowsModule()
        {
            var form = UI.Open(0x1245, 5);
            var probe = UI.Probe(0x1245, 5);
            var dio = UI.Find<DIOControl>(UI.Tab(form, "Digital Output"), "DIOControl");
            // Light tag 13 is port 1, bit 5 (13 = 8 + 5), which gives 0x20 on port 1; then port
            // 5's box receives A5.
            UI.Press(UI.Tagged<PictureBox>(dio, 13));
            UI.Enter(UI.Tagged<TextBox>(dio, 5), "A5");
            var outputs = new byte[8];
            probe.DO_ReadValue(outputs);
            Assert.Equal(new byte[] { 0, 0x20, 0, 0, 0, 0xA5, 0, 0 }, outputs);
            var box = UI.Tagged<TextBox>(dio, 5);
            var dot = new KeyPressEventArgs('.');
            UI.Raise(box, "OnKeyPress", dot);
            Assert.True(dot.Handled);
            // Emptying port 5's box and leaving it writes 0 to that port, while port 1 keeps 0x20.
            box.Text = "";
            UI.Raise(box, "OnLeave", EventArgs.Empty);
            probe.DO_ReadValue(outputs);
            Assert.Equal(new byte[] { 0, 0x20, 0, 0, 0, 0, 0, 0 }, outputs);

            probe.DO_WriteValue(new byte[] { 1, 2, 3, 4, 5, 6, 7, 0x80 });
            // Read Back copies values written straight to the module into the boxes: 80 for port 7
            // and 02 for port 1.
            UI.Click(dio, "btnReadBack");
            Assert.Equal("80", UI.Tagged<TextBox>(dio, 7).Text);
            Assert.Equal("02", UI.Tagged<TextBox>(dio, 1).Text);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void DOWrite_Refused_PutsOldValuesBackAndLogs()
        {
            var form = UI.Open(0x41A, 1);
            var dio = UI.Find<DIOControl>(UI.Tab(form, "Digital Output"), "DIOControl");
            UI.Enter(UI.Tagged<TextBox>(dio, 0), "3C");
            // The device list is swapped for one holding only 0x454, board 16. The open window's
            // module is then not in the scanned list, and the next write is expected to fail.
            Environment.SetEnvironmentVariable("USBIO_DEVICES", "0x454:16");
            ICPDAS_USBIO.ScanDevice();
            try
            {
                UI.Press(UI.Tagged<PictureBox>(dio, 0));
                // The failed write leaves the port 0 box at its old value 3C and adds a log line.
                Assert.Equal("3C", UI.Tagged<TextBox>(dio, 0).Text);
                Assert.Contains(UI.Log(form), l => l.EndsWith(" : Write DO failure [1]"));
            }
            finally
            {
                // The finally block restores the harness's full device list even when an assert
                // fails, because later tests open those modules.
                Environment.SetEnvironmentVariable("USBIO_DEVICES", UI.Devices);
                ICPDAS_USBIO.ScanDevice();
            }
            form.Close();
            UI.Probe(0x41A, 1).LoadDefault();
        }

        [Fact]
        public void DOSettings_SaveReachesModule_AndShowAgainOnTabSelect()
        {
            var form = UI.Open(0x1245, 5);
            var probe = UI.Probe(0x1245, 5);
            UI.Tab(form, "Digital Output");
            var settings = UI.Find<DOSettingControl>(form, "DOSettingControl");
            var pwrOn = UI.Find<GroupBox>(settings, "gbxPwrOnSetting");
            var safetyEnable = UI.Find<GroupBox>(settings, "gbxSafetyEnable");
            var safetyValue = UI.Find<GroupBox>(settings, "gbxSafetyValue");
            // The power-on box for port 2 gets 81, bits 0 and 7. These are channels 16 and 23 of
            // the 64-byte, one-per-channel power-on array.
            UI.Enter(UI.Tagged<TextBox>(pwrOn, 2), "81");
            UI.Click(settings, "btnSetPwrOn");
            // Safety enable check box 9 is port 1, bit 1, so byte 1 becomes 0x02.
            UI.Tagged<CheckBox>(safetyEnable, 9).Checked = true;
            UI.Click(settings, "btnSetSafetyEnable");
            UI.Enter(UI.Tagged<TextBox>(safetyValue, 7), "80");
            UI.Click(settings, "btnSetSafetyValue");
            UI.Find<CheckBox>(settings, "chbxDOOutputInverse").Checked = true;
            UI.Click(settings, "btnSetDOInverse");

            var power = new byte[64];
            var enable = new byte[8];
            var value = new byte[8];
            uint inverse;
            probe.DO_GetPowerOnEnable(power);
            probe.DO_GetSafetyEnable(enable);
            probe.DO_GetSafetyValue(value);
            probe.DO_GetDigitalOutputInverse(out inverse);
            Assert.Equal(new[] { 16, 23 }, Enumerable.Range(0, 64).Where(i => power[i] == 1));
            Assert.Equal(new byte[] { 0, 0x02, 0, 0, 0, 0, 0, 0 }, enable);
            Assert.Equal(0x80, value[7]);
            Assert.Equal(1u, inverse);
            var apostrophe = new KeyPressEventArgs('\'');
            UI.Raise(UI.Tagged<TextBox>(pwrOn, 0), "OnKeyPress", apostrophe);
            Assert.True(apostrophe.Handled);
            foreach (var box in new[] { UI.Tagged<TextBox>(pwrOn, 0), UI.Tagged<TextBox>(safetyEnable, 0), UI.Tagged<TextBox>(safetyValue, 0) })
            {
                box.Text = "";
                UI.Raise(box, "OnLeave", EventArgs.Empty);
                Assert.Equal("00", box.Text);
            }

            // Port 3's safety enable is changed on the module directly. After the tab is
            // reselected, the box must show 44 and check box 30 (3 × 8 + 6, bit 6 of 0x44) must be
            // checked.
            probe.DO_SetSafetyEnable(new byte[] { 0, 0, 0, 0x44, 0, 0, 0, 0 });
            UI.Tab(form, "Information");
            UI.Tab(form, "Digital Output");
            Assert.Equal("81", UI.Tagged<TextBox>(pwrOn, 2).Text);
            Assert.Equal("44", UI.Tagged<TextBox>(safetyEnable, 3).Text);
            Assert.True(UI.Tagged<CheckBox>(safetyEnable, 30).Checked);
            Assert.Equal("80", UI.Tagged<TextBox>(safetyValue, 7).Text);
            form.Close();
            probe.LoadDefault();
        }
    }
}
