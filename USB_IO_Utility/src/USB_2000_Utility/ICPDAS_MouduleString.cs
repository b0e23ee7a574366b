namespace USB_2000_Utility
{
    /// <summary>
    /// Module names for device IDs from 0x464 on that the list window and FormUSBDevice do not
    /// name themselves; entry 0 is device ID 0x464.
    /// </summary>
    public static class ICPDAS_MouduleString
    {
        public static string[] szMoudleName_Bigger = new string[]
        {
            "USB-2224", "USB-2245", "USB-2251", "USB-2255", "USB-2260-24", "USB-2261-16", "USB-2261-32",
            "USB-2260-48", "USB-2264", "USB-2268", "USB-2217H", "USB-2245-32", "USB-2245-64", "USB-2251-32",
            "USB-2251-64", "USB-2255-32", "USB-2264-16", "USB-2268-18", "USB-2255-64",
        };
    }
}
