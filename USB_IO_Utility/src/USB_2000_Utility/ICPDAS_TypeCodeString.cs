/*
 * Maps a one-byte I/O type code to its display text through a fixed table read by the indexer. A
 * code not in the table gives a text that names the code in hex, so the indexer never throws.
 */
using System.Collections.Generic;

namespace USB_2000_Utility
{
    /// <summary>
    /// Text of each I/O type code. Ranges read "low ~ high unit": FormUSBDevice takes an AO
    /// channel's limits and unit from them.
    /// </summary>
    public class ICPDAS_TypeCodeString
    {
        /// <summary>
        /// The table is static and read-only, so every instance shares it. Several codes share a
        /// text: 0x1A and 0x30 both read "0 ~ +20 mA".
        /// </summary>
        private static readonly Dictionary<byte, string> m_TypeCodeString = new Dictionary<byte, string>
        {
            { 0x06, "-20 ~ +20 mA" },
            { 0x07, "+4 ~ +20 mA" },
            { 0x08, "-10 ~ +10 V" },
            { 0x09, "-5 ~ +5 V" },
            { 0x1A, "0 ~ +20 mA" },
            { 0x0E, "Type J -210 ~ +760 °C" },
            { 0x0F, "Type K -270 ~ +1372 °C" },
            { 0x10, "Type T -270 ~ +400 °C" },
            { 0x30, "0 ~ +20 mA" },
            { 0x31, "+4 ~ +20 mA" },
            { 0x32, "0 ~ +10 V" },
            { 0x33, "-10 ~ +10 V" },
            { 0x34, "0 ~ +5 V" },
            { 0x35, "-5 ~ +5 V" },
            { 0x50, "Up Counter" },
            { 0x51, "Frequency" },
            { 0x54, "Up/Down Counter" },
            { 0x55, "Pulse/Direction Counter" },
            { 0x56, "Quadrature Counter" },
        };

        public string this[byte byTypeCode]
        {
            get
            {
                string szText;
                // For example, code 0x05 is not listed and gives "Unknown (0x05)", since X2 pads
                // the code to two upper-case hex digits.
                return m_TypeCodeString.TryGetValue(byTypeCode, out szText) ? szText : "Unknown (0x" + byTypeCode.ToString("X2") + ")";
            }
        }
    }
}
