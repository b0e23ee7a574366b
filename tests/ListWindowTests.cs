/*
 * Checks the device list window and the module windows. The tree's root holds one node per module,
 * opening a module fills the Information tab and adds one tab per I/O kind, and a module that
 * fails to open shows an error.
 */
using System.Linq;
using System.Windows.Forms;
using USB_2000_Utility;
using Xunit;

namespace Tests
{
    public class ListWindowTests
    {
        [Fact]
        public void Start_ListsEachModuleUnderComputer_TitleCarriesVersion()
        {
            var list = UI.StartList();
            var nodes = UI.Find<TreeView>(list, "tvDeviceList").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            list.Close();
            // Nodes are expected in exactly this order, with board 16 before boards 5 and 7, so
            // the list is not sorted by board number.
            Assert.Equal(new[] { "USB-2026 (Board: 1)", "USB-2011 (Board: 2)", "XB-310 (Board: 3)", "USB-2084 (Board: 16)", "USB-2245-64 (Board: 5)", "USB-2009 (Board: 7)" }, nodes);
            Assert.Matches(@"^USB IO Utility .*v1\.0\.\d+\.\d+ \(Build \d+\)$", list.Text);
        }

        [Fact]
        public void OpenModule_FillsInformationTab_AndOneTabPerIOKind()
        {
            var form = UI.Open(0x41A, 1);
            Assert.Equal("USB-2026 (Board: 1)", form.Text);
            Assert.Equal("USB-2026 (Board: 1)", UI.Find<TextBox>(form, "txtDeviceName").Text);
            Assert.Equal("1.01", UI.Find<TextBox>(form, "txtFwVer").Text);
            var tabs = UI.Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text);
            Assert.Equal(new[] { "Information", "Digital Output", "Digital Input", "Analog Output", "Analog Input" }, tabs);
            form.Close();
        }

        [Fact]
        public void OpenModule_ThatFailsToOpen_ShowsErrorAndCloses()
        {
            FormUSBDevice form = null;
            // The form variable is set only inside the lambda, so after the error message it must
            // still be null.
            var boxes = UI.Boxes(() => form = UI.Open(0x409, 7));
            Assert.Contains(boxes, b => b.Contains("Failed to open ICPDAS USB device."));
            Assert.Null(form);
        }
    }
}
