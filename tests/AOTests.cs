/*
 * Checks the Analog Output tab of module 0x41A, board 1, on its two channels, rows 0 and 1. It
 * covers values typed into a box or set with a slider, type changes, channel enable, and the
 * power-on, safety and slew-rate settings. OpenAO opens the window on that tab and selects rows.
 * Each test then compares a second handle's readback with the list and controls, and most end with
 * LoadDefault so the shared module starts clean.
 */
using System.Linq;
using System.Windows.Forms;
using ControlComponent;
using ICPDAS;
using Xunit;

namespace Tests
{
    public class AOTests
    {
        /// <summary>The module's window on its Analog Output tab, with the AO list's rows selected.</summary>
        static Form OpenAO(out Control page, out AOControl ao, params int[] rows)
        {
            var form = UI.Open(0x41A, 1);
            page = UI.Tab(form, "Analog Output");
            // The tab's first child is a DeviceIOPage; its IOControl is cast to AOControl to reach
            // the list and the per-channel controls built at run time.
            ao = (AOControl)((DeviceIOPage)page.Controls[0]).IOControl;
            ao.AODataListView.SelectedItems.Clear();
            foreach (int row in rows) Pick(ao, row);
            return form;
        }

        /// <summary>Selects a row of the AO list (single selection), as a click on it does.</summary>
        static void Pick(AOControl ao, int row)
        {
            ao.AODataListView.Items[row].Selected = true;
            // Pumping lets the selection handler load that row's settings into the controls before
            // the test reads them.
            UI.Pump(50);
        }

        static string[] Row(AOControl ao, int row)
        {
            // Returns the cell texts of a row from left to right. The tests read channel, expected
            // value and current value as the first three.
            return ao.AODataListView.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void Write_ValueBoxAndSlider_ReachModule_ExpectedAndCurrentShow()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 0);
            var probe = UI.Probe(0x41A, 1);
            InfoTests.TypeAO(form, 0, "6.5");
            // Channel 1's slider is found by its Tag. Scroll and mouse-up are raised as a drag
            // raises them, and the write is expected on release.
            var slider = UI.Tagged<TrackBar>(ao, 1);
            slider.Value = 4;
            UI.Raise(slider, "OnScroll", System.EventArgs.Empty);
            UI.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // A lone minus sign in channel 0's box and an empty box for channel 1 must leave 6.5
            // and 4 on the module.
            InfoTests.TypeAO(form, 0, "-");
            InfoTests.AOBox(ao, 1).Text = "";
            UI.Raise(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            var values = new float[2];
            probe.AO_ReadExpValue(values);
            Assert.Equal(new[] { 6.5f, 4f }, values);
            // After about a second, the list shows both values with three decimals in the expected
            // and current columns.
            UI.Pump(1200);
            Assert.Equal(new[] { "0", "6.500", "6.500" }, Row(ao, 0).Take(3));
            Assert.Equal(new[] { "1", "4.000", "4.000" }, Row(ao, 1).Take(3));
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void SetType_RangeAndUnitFollow_OutputMovesIntoNewRange()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 0);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<ComboBox>(page, "cbxTypeCode").SelectedItem = "+4 ~ +20 mA";
            // Set All sends the new type to both channels, and exactly one message box is
            // expected.
            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            var boxes = UI.Boxes(() => UI.Click(page, "btnSetType"));
            Assert.Equal(new[] { "Change Type Success! Please Check the Power On and Safety Mode!" }, boxes);
            var types = new byte[2];
            var values = new float[2];
            probe.AO_GetTypeCode(types);
            probe.AO_ReadExpValue(values);
            Assert.Equal(new byte[] { 0x31, 0x31 }, types);
            // Both outputs are expected at 4 after the change, which is the low end of the new
            // range as the panel labels show it.
            Assert.Equal(new[] { 4f, 4f }, values);
            foreach (int ch in new[] { 0, 1 })
            {
                // Range and unit labels carry their channel number as Tag, which groups them per
                // channel.
                var labels = UI.Find<Panel>(ao, "panel1").Controls.OfType<Label>().Where(l => (int)l.Tag == ch).Select(l => l.Text).ToArray();
                Assert.Contains("4", labels);
                Assert.Contains("20", labels);
                Assert.Contains("mA", labels);
            }
            // Later polls must raise no message box.
            Assert.Empty(UI.Boxes(() => UI.Pump(1200)));
            Assert.Equal("4.000", Row(ao, 1)[1]);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void ChannelEnable_DisabledShowsStars_SliderOff_SetAllEnables()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 1);
            var probe = UI.Probe(0x41A, 1);
            UI.Click(page, "btnChDisable");
            var enable = new byte[1];
            probe.AO_GetChEnable(enable);
            // Disabling channel 1 clears bit 1 of the single enable byte, which leaves 0x01, and
            // turns its slider off.
            Assert.Equal(0x01, enable[0]);
            Assert.False(UI.Tagged<TrackBar>(ao, 1).Enabled);
            UI.Pump(1200);
            Assert.Equal("*****", Row(ao, 1)[1]);
            Assert.True(UI.Find<Button>(page, "btnChEnable").Enabled);

            UI.Find<CheckBox>(page, "chbxSetAll").Checked = true;
            UI.Click(page, "btnChEnable");
            probe.AO_GetChEnable(enable);
            Assert.Equal(0x03, enable[0]);
            Assert.True(UI.Tagged<TrackBar>(ao, 1).Enabled);
            form.Close();
        }

        [Fact]
        public void PowerOn_ModeAndValue_ReachModule_AndShowAgainOnRowSelect()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 1);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<ComboBox>(page, "cbxPwrOnMode").SelectedIndex = 1;
            UI.Find<TextBox>(page, "txtPwrOnVal").Text = "2.5";
            UI.Click(page, "btnPowOnSet");
            // A second press with an empty value box is expected to leave the 2.5 already on the
            // module.
            UI.Find<TextBox>(page, "txtPwrOnVal").Text = "";
            UI.Click(page, "btnPowOnSet");
            var mode = new byte[2];
            var value = new float[2];
            probe.AO_GetPowerOnEnable(mode);
            probe.AO_GetPowerOnValue(value);
            // Power-on mode is kept as one byte per channel, and only the selected channel 1
            // changed.
            Assert.Equal(new byte[] { 0, 1 }, mode);
            Assert.Equal(new[] { 0f, 2.5f }, value);
            // Picking each row in turn must load that channel's own mode and value back into the
            // controls.
            Pick(ao, 0);
            Assert.Equal(0, UI.Find<ComboBox>(page, "cbxPwrOnMode").SelectedIndex);
            Pick(ao, 1);
            Assert.Equal(1, UI.Find<ComboBox>(page, "cbxPwrOnMode").SelectedIndex);
            Assert.Equal("2.500", UI.Find<TextBox>(page, "txtPwrOnVal").Text);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void Safety_ModeAndValue_ReachModule_AndShowAgainOnRowSelect()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 1);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<ComboBox>(page, "cbxSafetyMode").SelectedIndex = 1;
            UI.Find<TextBox>(page, "txtSafetyVal").Text = "7.5";
            UI.Click(page, "btnSafetySet");
            var enable = new byte[1];
            var value = new float[2];
            probe.AO_GetSafetyEnable(enable);
            probe.AO_GetSafetyValue(value);
            // Safety enable is a bit mask, unlike power-on mode, so channel 1 alone gives 0x02 in
            // one byte.
            Assert.Equal(0x02, enable[0]);
            Assert.Equal(new[] { 0f, 7.5f }, value);
            Pick(ao, 0);
            Assert.Equal(0, UI.Find<ComboBox>(page, "cbxSafetyMode").SelectedIndex);
            Pick(ao, 1);
            Assert.Equal(1, UI.Find<ComboBox>(page, "cbxSafetyMode").SelectedIndex);
            Assert.Equal("7.500", UI.Find<TextBox>(page, "txtSafetyVal").Text);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void SlewRate_ReachesModule_AndShowsAgainOnRowSelect()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao, 0);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<ComboBox>(page, "cbxSlewRate").SelectedIndex = 3;
            UI.Click(page, "btnSlewRateSet");
            var rate = new byte[2];
            probe.AO_GetSlewRate(rate);
            // Only the selected channel 0 gets index 3; channel 1 keeps 0.
            Assert.Equal(new byte[] { 3, 0 }, rate);
            Pick(ao, 1);
            Assert.Equal(0, UI.Find<ComboBox>(page, "cbxSlewRate").SelectedIndex);
            Pick(ao, 0);
            Assert.Equal(3, UI.Find<ComboBox>(page, "cbxSlewRate").SelectedIndex);
            form.Close();
            probe.LoadDefault();
        }

        [Fact]
        public void NothingSelected_AsksForAChannel_AndWritesNothing()
        {
            Control page; AOControl ao;
            var form = OpenAO(out page, out ao);
            var probe = UI.Probe(0x41A, 1);
            UI.Find<ComboBox>(page, "cbxSlewRate").SelectedIndex = 3;
            var boxes = UI.Boxes(() => UI.Click(page, "btnSlewRateSet"));
            // With no row selected, the press only shows this prompt, and the module's slew rates
            // stay at 0.
            Assert.Equal(new[] { "Please select channel on the left side." }, boxes);
            var rate = new byte[2];
            probe.AO_GetSlewRate(rate);
            Assert.Equal(new byte[] { 0, 0 }, rate);
            form.Close();
        }
    }
}
