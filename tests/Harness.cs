using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICPDAS;
using USB_2000_Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the program's windows against the simulated modules and drives them.</summary>
    public static class UI
    {
        public const string Devices = "0x41A:1,0x40B:2,0x1000:3,0x454:16,0x1245:5,0x409:7";

        static UI()
        {
            Environment.SetEnvironmentVariable("USBIO_DEVICES", Devices);
            ICPDAS_USBIO.ScanDevice();
        }

        /// <summary>The simulated module, whose inputs a test sets.</summary>
        public static ICPDAS_USBIO.SimModule Module(ushort did, byte bid) { return ICPDAS_USBIO.Module(did, bid); }

        /// <summary>The list window, shown as Program.Main shows it.</summary>
        public static FormUSB2000Utility StartList()
        {
            var list = new FormUSB2000Utility();
            list.Show();
            Pump(100);
            return list;
        }

        /// <summary>A module's window, opened the way a double-click on its node opens it; null once it closed.</summary>
        public static FormUSBDevice Open(ushort did, byte bid)
        {
            var list = StartList();
            var before = Application.OpenForms.OfType<FormUSBDevice>().ToList();
            new CreateUSBDeviceFormTask(did, bid, Find<TreeView>(list, "tvDeviceList"));
            list.Close();
            Pump(100);
            return Application.OpenForms.OfType<FormUSBDevice>().Except(before).SingleOrDefault(f => !f.IsDisposed);
        }

        /// <summary>A second stand-in object on the same module, to see what the module holds.</summary>
        public static ICPDAS_USBIO Probe(ushort did, byte bid)
        {
            var io = new ICPDAS_USBIO();
            Assert.Equal(0, io.OpenDevice(did, bid));
            return io;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>Selects a tab by text, as a click on it does.</summary>
        public static TabPage Tab(Form form, string text)
        {
            var tabs = Find<TabControl>(form, "tabControl");
            var page = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
            tabs.SelectedTab = page;
            Pump(50);
            return page;
        }

        public static string[] Log(Form form)
        {
            return Find<ListBox>(form, "lbLog").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        /// <summary>Runs act and closes each message box it shows; returns their texts.</summary>
        public static List<string> Boxes(Action act)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.GetType().Name.Contains("MessageBox")) continue;
                    var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            timer.Start();
            try { act(); Pump(100); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            Pump(50);
        }

        /// <summary>The control of type T whose Tag is tag (the controls built at run time have no Name).</summary>
        public static T Tagged<T>(Control root, int tag) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && c.Tag is int && (int)c.Tag == tag) return (T)c;
                var found = c.HasChildren ? Tagged<T>(c, tag) : null;
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Raises a control's event as user input does, through its On... method.</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Pump(50);
        }

        /// <summary>Types text into a box and presses Enter.</summary>
        public static void Enter(TextBox box, string text)
        {
            box.Text = text;
            Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        public static void Press(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

        /// <summary>Selects just these rows of a list, as clicks on them do.</summary>
        public static ListView Select(Control page, string list, params int[] rows)
        {
            var lv = Find<ListView>(page, list);
            lv.SelectedItems.Clear();
            foreach (int row in rows) lv.Items[row].Selected = true;
            Pump(50);
            return lv;
        }

        /// <summary>The texts of one column of a list, top to bottom.</summary>
        public static string[] Column(Control page, string list, int column)
        {
            return Find<ListView>(page, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }
    }
}
