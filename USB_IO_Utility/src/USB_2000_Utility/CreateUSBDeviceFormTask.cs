using System.Windows.Forms;

namespace USB_2000_Utility
{
    /// <summary>
    /// Opens a module's window for the node double-clicked in the device list. The window is
    /// shown modeless, so the list stays usable.
    /// </summary>
    public class CreateUSBDeviceFormTask
    {
        public CreateUSBDeviceFormTask(ushort i_usUsbDeviceID, byte i_byUsbBoardID, TreeView i_tvDeviceList)
        {
            new FormUSBDevice(i_usUsbDeviceID, i_byUsbBoardID).Show();
        }
    }
}
