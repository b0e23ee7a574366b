/*
 * Exercises the Information tab of a module window and its log box. Each test opens a window for a
 * given ID and board, drives its controls, then checks the result through the probe object,
 * through the message boxes raised, or through the window's log. Several tests change module
 * settings such as safety outputs, nickname or board ID, and put them back at the end with
 * LoadDefault or by resetting the ID, so later tests see the initial state. AOBox and TypeAO give
 * a way to produce a logged failure from the Analog Output tab.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ICPDAS;
using Xunit;

namespace Tests
{
    public class InfoTests
    {
        [Fact]
        public void SetWatchdogTimeout_EnabledSendsValue_DisabledSendsZero()
        {
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<CheckBox>(form, "chbxEnableWDT").Checked = true;
            UI.Find<NumericUpDown>(form, "numSoftWDTTimeout").Value = 2500;
            UI.Click(form, "btnSetWDTTimeout");
            uint timeout;
            probe.GetSoftWDTTimeout(out timeout);
            Assert.Equal(2500u, timeout);
            // Setting the page's timeout to 0 while the checkbox is still enabled must send 0, so
            // the value sent follows the page setting and not only the checkbox.
            UI.Find<ControlComponent.DeviceInfoPage>(form, "deviceInfoPage").SetSoftWDTTimeout(0);
            UI.Click(form, "btnSetWDTTimeout");
            probe.GetSoftWDTTimeout(out timeout);
            Assert.Equal(0u, timeout);

            // With the checkbox cleared, the send must be 0 whatever the numeric box holds.
            UI.Find<CheckBox>(form, "chbxEnableWDT").Checked = false;
            UI.Click(form, "btnSetWDTTimeout");
            probe.GetSoftWDTTimeout(out timeout);
            Assert.Equal(0u, timeout);
            form.Close();
        }

        [Fact]
        public void WatchdogKeepAlive_OutputsHoldWhileOpen_FallToSafetyAfterClose()
        {
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            // Channels 0 to 3 get safety enabled with safety value 0, and all eight outputs are
            // driven high. Once the outputs fall to safety, 0xFF should become 0xF0: the low four
            // enabled bits drop to 0 and the high four keep their value.
            probe.DO_SetSafetyEnable(new byte[] { 0x0F });
            probe.DO_SetSafetyValue(new byte[] { 0x00 });
            probe.DO_WriteValue(new byte[] { 0xFF });
            UI.Find<CheckBox>(form, "chbxEnableWDT").Checked = true;
            UI.Find<NumericUpDown>(form, "numSoftWDTTimeout").Value = 300;
            UI.Click(form, "btnSetWDTTimeout");

            // Pumping for 1200 ms, four times the 300 ms timeout, with outputs still at 0xFF shows
            // they hold while the window is open.
            UI.Pump(1200);
            var outputs = new byte[1];
            probe.DO_ReadValue(outputs);
            Assert.Equal(0xFF, outputs[0]);

            form.Close();
            // Sleeping 800 ms after close, longer than the 300 ms timeout, gives the module time
            // to apply its safety values.
            Thread.Sleep(800);
            probe.DO_ReadValue(outputs);
            Assert.Equal(0xF0, outputs[0]);

            // Outputs are driven high again, and a window built directly with a fresh TreeView and
            // shown must hold them at 0xFF the same way.
            probe.DO_WriteValue(new byte[] { 0xFF });
            var tree = new TreeView();
            form = new USB_2000_Utility.FormUSBDevice(0x41A, 1, ref tree);
            form.Show();
            UI.Find<CheckBox>(form, "chbxEnableWDT").Checked = true;
            UI.Find<NumericUpDown>(form, "numSoftWDTTimeout").Value = 300;
            UI.Click(form, "btnSetWDTTimeout");
            UI.Pump(1200);
            probe.DO_ReadValue(outputs);
            Assert.Equal(0xFF, outputs[0]);
            form.Close();
            // Restores module defaults so the safety settings do not carry into later tests.
            probe.LoadDefault();
        }

        [Fact]
        public void SetDescription_ShowsAgainOnReopen()
        {
            var form = UI.Open(0x40B, 2);
            // The description set here must be shown again by a newly opened window for the same
            // board.
            UI.Find<TextBox>(form, "txtDescription").Text = "Oven 3";
            UI.Click(form, "btnSetDescription");
            form.Close();
            form = UI.Open(0x40B, 2);
            Assert.Equal("Oven 3", UI.Find<TextBox>(form, "txtDescription").Text);
            form.Close();
        }

        [Fact]
        public void LoadDefault_RestoresInitialSettings_AndAsksForPowerCycle()
        {
            var form = UI.Open(0x41A, 1);
            var probe = UI.Probe(0x41A, 1);
            // 0x81 and a nickname give non-default values. After Load Default the test expects
            // exactly one power-cycle message, and reads back safety enable 0 and an empty
            // nickname right away.
            probe.DO_SetSafetyEnable(new byte[] { 0x81 });
            probe.SetDeviceNickName("changed");
            var boxes = UI.Boxes(() => UI.Click(form, "btnLoadDefault"));
            Assert.Equal(new[] { "Please power cycle the module to take effect." }, boxes);
            var safety = new byte[1];
            probe.DO_GetSafetyEnable(safety);
            byte[] name;
            probe.GetDeviceNickName(out name);
            Assert.Equal(0, safety[0]);
            Assert.Empty(name);
            form.Close();
        }

        [Fact]
        public void UserDefinedBoardID_OnlyAboveBoard15_ReportedAtNextScan()
        {
            // Board 1 keeps the user-defined board ID box disabled, while board 16 enables its set
            // button.
            var low = UI.Open(0x41A, 1);
            Assert.False(UI.Find<NumericUpDown>(low, "numUserDefinedBID").Enabled);
            low.Close();

            var form = UI.Open(0x454, 16);
            Assert.True(UI.Find<Button>(form, "btnSetUserDefinedBID").Enabled);
            UI.Find<NumericUpDown>(form, "numUserDefinedBID").Value = 42;
            var boxes = UI.Boxes(() => UI.Click(form, "btnSetUserDefinedBID"));
            Assert.Equal(new[] { "Please power cycle the module to take effect." }, boxes);
            form.Close();

            // After the rescan, the module must be listed under board 42 and no longer under 16.
            // ListDevice returns the count n, and only the first n entries of the 127-slot arrays
            // are checked.
            ICPDAS_USBIO.ScanDevice();
            var ids = new ushort[127];
            var boards = new byte[127];
            int n = ICPDAS_USBIO.ListDevice(ids, boards);
            Assert.Contains(42, boards.Take(n).Select(b => (int)b));
            Assert.DoesNotContain(16, boards.Take(n).Select(b => (int)b));
            // Sets the ID back to 16 through the module now found at board 42 and rescans, so
            // other tests can open board 16 again.
            UI.Probe(0x454, 42).SetUserDefinedBoardID(16);
            ICPDAS_USBIO.ScanDevice();
        }

        /// <summary>The value box of an AO channel.</summary>
        internal static TextBox AOBox(Control root, int channel)
        {
            // Only enabled TextBoxes in panel1 are counted, so channel indexes that filtered
            // sequence in Controls order; ElementAt throws if there are fewer boxes.
            return UI.Find<Panel>(root, "panel1").Controls.OfType<TextBox>().Where(t => t.Enabled).ElementAt(channel);
        }

        /// <summary>Types a value into an AO channel's box and presses Enter.</summary>
        internal static void TypeAO(Form form, int channel, string text)
        {
            // Switches to the Analog Output tab before the text is entered.
            UI.Tab(form, "Analog Output");
            UI.Enter(AOBox(form, channel), text);
        }

        [Fact]
        public void RefusedCall_IsLoggedWithCode_ClearEmptiesTheLog()
        {
            var form = UI.Open(0x41A, 1);
            TypeAO(form, 0, "99");
            // Writing 99 to channel 0 must leave exactly one log line, ending in the failure text
            // with code 4 in brackets.
            Assert.Matches(@" : Write AO failure \[4\]$", Assert.Single(UI.Log(form)));
            UI.Click(form, "btnClearLog");
            Assert.Empty(UI.Log(form));
            form.Close();
        }

        [Fact]
        public void SaveLog_WritesTheEntriesToAFile_OrSaysThereIsNothing()
        {
            var form = UI.Open(0x41A, 1);
            // With an empty log, Save Log shows only this message.
            Assert.Equal(new[] { "No error message needs to be saved." }, UI.Boxes(() => UI.Click(form, "btnSaveLog")));

            TypeAO(form, 0, "-1");
            // Old log files are deleted first so that Single finds just the file written by this
            // click, which must show no message box.
            foreach (var old in Directory.GetFiles(".", "*Log_*.txt")) File.Delete(old);
            Assert.Empty(UI.Boxes(() => UI.Click(form, "btnSaveLog")));
            var saved = Directory.GetFiles(".", "*Log_*.txt").Single();
            Assert.Contains(@"C:\ICPDAS\USB IO\USB IO Utility\Log_", saved);
            // Each saved line must equal the matching log entry, in the same order.
            Assert.Equal(UI.Log(form), File.ReadAllLines(saved));
            File.Delete(saved);
            form.Close();
        }

        [Fact]
        public void TallWindow_0x1245_NamedAndLogBoxBelowTheTabs()
        {
            // Module 0x1245 on board 5 is named USB-2245-64. The log list and the Save Log button
            // must lie below the tab control and inside the client area.
            var form = UI.Open(0x1245, 5);
            Assert.Equal("USB-2245-64 (Board: 5)", form.Text);
            Assert.Equal("USB-2245-64 (Board: 5)", UI.Find<TextBox>(form, "txtDeviceName").Text);
            var tabs = UI.Find<TabControl>(form, "tabControl");
            var log = UI.Find<ListBox>(form, "lbLog");
            Assert.True(log.Top > tabs.Bottom && log.Bottom <= form.ClientSize.Height);
            Assert.True(UI.Find<Button>(form, "btnSaveLog").Bottom <= form.ClientSize.Height);
            form.Close();
        }
    }
}
