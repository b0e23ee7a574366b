// Stand-in for the vendor's USB I/O device library (namespace ICPDAS), which cannot be had here.
// It simulates the attached modules in memory, with only the members the utility calls. The
// attached modules come from the environment variable USBIO_DEVICES ("0x41A:1,0x454:16", device
// ID:board ID). Inputs stay zero until a test sets them through Module(...).
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace ICPDAS
{
    public class ICPDAS_USBIO
    {
        public const int ERR_NO_DEVICE = 1, ERR_NOT_OPEN = 2, ERR_NOT_SUPPORT = 3, ERR_INVALID_PARAM = 4;
        const byte IO_DI = 0x01, IO_DO = 0x02, IO_AI = 0x04, IO_AO = 0x08, IO_PI = 0x10, IO_PO = 0x20;

        public enum ChannelStatus { Good = 0, Over_Range, Under_Range, Open_Wire, Not_Ready }

        public delegate void BulkValueFinishCallback(uint dwCount);

        // Range of each type code, as the utility's type code texts give them.
        static readonly Dictionary<byte, float[]> Ranges = new Dictionary<byte, float[]>
        {
            { 0x06, new float[] { -20, 20 } }, { 0x07, new float[] { 4, 20 } }, { 0x08, new float[] { -10, 10 } },
            { 0x09, new float[] { -5, 5 } }, { 0x1A, new float[] { 0, 20 } },
            { 0x0E, new float[] { -210, 760 } }, { 0x0F, new float[] { -270, 1372 } }, { 0x10, new float[] { -270, 400 } },
            { 0x30, new float[] { 0, 20 } }, { 0x31, new float[] { 4, 20 } }, { 0x32, new float[] { 0, 10 } },
            { 0x33, new float[] { -10, 10 } }, { 0x34, new float[] { 0, 5 } }, { 0x35, new float[] { -5, 5 } },
        };

        /// <summary>One simulated module: its settings, outputs and inputs.</summary>
        public class SimModule
        {
            public readonly ushort DeviceID;
            public byte BoardID, NextBoardID;
            public readonly byte DI, DO, AI, AO, PI;
            public readonly byte[] AITypes, AOTypes, PITypes;

            // Inputs, set by tests.
            public byte[] DILevel; public uint[] DICounter;
            public float[] AIValue; public byte[] AIStatus; public float CJCValue;
            public uint[] PICount; public byte[] PIStatus;

            // Settings and outputs.
            public uint WDTTimeout; public DateTime LastSync = DateTime.Now;
            public byte[] NickName;
            public ushort DIFilterWidth; public uint DIValueInverse, DICntEdgeTrigger;
            public byte[] DOValue, DOPwrOnEnable, DOSafetyEnable, DOSafetyValue; public uint DOOutputInverse;
            public byte[] AIType, AIChEnable, AIResolution; public uint[] AISampleRate;
            public byte AIFilterRejection, AIWireDetect, AICJCEnable; public float AICJCOffset; public float[] AIChCJCOffset;
            public byte HiAlarmEnable, LoAlarmEnable, HiAlarmMode, LoAlarmMode, HiAlarmStatus, LoAlarmStatus;
            public float[] HiAlarmLimit, LoAlarmLimit;
            public byte[] AOType, AOChEnable, AOResolution, AOPwrOnEnable, AOSafetyEnable, AOSlewRate;
            public float[] AOValue, AOPwrOnValue, AOSafetyValue;
            public byte[] PIType, PITrigMode, PIIsolated, PILPFEnable; public ushort[] PILPFWidth;

            public SimModule(ushort did, byte bid, byte di, byte dout, byte ai, byte ao, byte pi, byte[] aiTypes, byte[] aoTypes, byte[] piTypes)
            {
                DeviceID = did; BoardID = NextBoardID = bid;
                DI = di; DO = dout; AI = ai; AO = ao; PI = pi;
                AITypes = aiTypes; AOTypes = aoTypes; PITypes = piTypes;
                DILevel = new byte[(di + 7) >> 3]; DICounter = new uint[di];
                AIValue = new float[ai]; AIStatus = new byte[ai];
                PICount = new uint[pi]; PIStatus = new byte[pi];
                LoadDefault();
            }

            public byte IOMask
            {
                get { return (byte)((DI > 0 ? IO_DI : 0) | (DO > 0 ? IO_DO : 0) | (AI > 0 ? IO_AI : 0) | (AO > 0 ? IO_AO : 0) | (PI > 0 ? IO_PI : 0)); }
            }

            public void LoadDefault()
            {
                WDTTimeout = 0; NickName = new byte[0];
                DIFilterWidth = 0; DIValueInverse = 0; DICntEdgeTrigger = 0;
                DOValue = new byte[(DO + 7) >> 3]; DOPwrOnEnable = new byte[DO];
                DOSafetyEnable = new byte[(DO + 7) >> 3]; DOSafetyValue = new byte[(DO + 7) >> 3]; DOOutputInverse = 0;
                AIType = Fill(new byte[AI], AITypes.Length > 0 ? AITypes[0] : (byte)0);
                AIChEnable = AllOn(AI); AIResolution = Fill(new byte[AI], 16);
                AISampleRate = new uint[AI]; for (int i = 0; i < AI; i++) AISampleRate[i] = 10;
                AIFilterRejection = 0; AIWireDetect = 0; AICJCEnable = 1; AICJCOffset = 0; AIChCJCOffset = new float[AI];
                HiAlarmEnable = LoAlarmEnable = HiAlarmMode = LoAlarmMode = HiAlarmStatus = LoAlarmStatus = 0;
                HiAlarmLimit = new float[AI]; LoAlarmLimit = new float[AI];
                AOType = Fill(new byte[AO], AOTypes.Length > 0 ? AOTypes[2 % AOTypes.Length] : (byte)0);
                AOChEnable = AllOn(AO); AOResolution = Fill(new byte[AO], 16);
                AOPwrOnEnable = new byte[AO]; AOSafetyEnable = new byte[(AO + 7) >> 3]; AOSlewRate = new byte[AO];
                AOValue = new float[AO]; AOPwrOnValue = new float[AO]; AOSafetyValue = new float[AO];
                for (int i = 0; i < AO; i++) AOValue[i] = Ranges[AOType[i]][0];
                PIType = Fill(new byte[PI], PITypes.Length > 0 ? PITypes[0] : (byte)0);
                PITrigMode = new byte[PI]; PIIsolated = new byte[(PI + 7) >> 3]; PILPFEnable = new byte[(PI + 7) >> 3];
                PILPFWidth = new ushort[PI];
            }

            static byte[] AllOn(int channels)
            {
                byte[] bits = new byte[(channels + 7) >> 3];
                for (int i = 0; i < channels; i++) SetBit(bits, i, true);
                return bits;
            }

            static byte[] Fill(byte[] arr, byte value)
            {
                for (int i = 0; i < arr.Length; i++) arr[i] = value;
                return arr;
            }

            /// <summary>Runs the module's own logic: the software watchdog and the AI alarms.</summary>
            internal void Update()
            {
                if (WDTTimeout > 0 && (DateTime.Now - LastSync).TotalMilliseconds > WDTTimeout)
                {
                    for (int i = 0; i < DO; i++)
                    {
                        if (Bit(DOSafetyEnable, i)) SetBit(DOValue, i, Bit(DOSafetyValue, i));
                    }
                    for (int i = 0; i < AO; i++)
                    {
                        if (Bit(AOSafetyEnable, i)) AOValue[i] = AOSafetyValue[i];
                    }
                }
                for (int i = 0; i < AI && i < 8; i++)
                {
                    HiAlarmStatus = Alarm(HiAlarmStatus, HiAlarmEnable, HiAlarmMode, i, AIValue[i] >= HiAlarmLimit[i]);
                    LoAlarmStatus = Alarm(LoAlarmStatus, LoAlarmEnable, LoAlarmMode, i, AIValue[i] <= LoAlarmLimit[i]);
                }
            }

            static byte Alarm(byte status, byte enable, byte mode, int ch, bool beyond)
            {
                int bit = 1 << ch;
                bool on = (enable & bit) != 0 && beyond;
                if (on || ((mode & bit) == 0)) status = (byte)(on ? status | bit : status & ~bit);
                return status;
            }
        }

        static readonly Dictionary<string, SimModule> s_modules = new Dictionary<string, SimModule>();
        static readonly List<SimModule> s_attached = new List<SimModule>();

        static SimModule Create(ushort did, byte bid)
        {
            byte[] none = new byte[0];
            switch (did)
            {
                case 0x41A: return new SimModule(did, bid, 8, 8, 5, 2, 0, new byte[] { 0x06, 0x07, 0x08, 0x09, 0x1A }, new byte[] { 0x30, 0x31, 0x32, 0x33, 0x34, 0x35 }, none);
                case 0x40B: return new SimModule(did, bid, 0, 0, 16, 0, 0, new byte[] { 0x0E, 0x0F, 0x10 }, none, none);
                case 0x1000: return new SimModule(did, bid, 0, 0, 4, 0, 0, new byte[] { 0x06, 0x07, 0x08, 0x1A }, none, none);
                case 0x454: return new SimModule(did, bid, 0, 0, 0, 0, 16, none, none, new byte[] { 0x50, 0x51, 0x54, 0x55, 0x56 });
                case 0x1245: return new SimModule(did, bid, 0, 64, 0, 0, 0, none, none, none);
            }
            return null;
        }

        /// <summary>Reads USBIO_DEVICES; a module keeps its state across scans. A new board ID takes effect here.</summary>
        public static int ScanDevice()
        {
            lock (s_modules)
            {
                s_attached.Clear();
                foreach (string entry in (Environment.GetEnvironmentVariable("USBIO_DEVICES") ?? "").Split(','))
                {
                    string[] parts = entry.Trim().Split(':');
                    if (parts.Length != 2) continue;
                    SimModule module;
                    if (!s_modules.TryGetValue(entry.Trim(), out module))
                    {
                        ushort did = Convert.ToUInt16(parts[0].Trim(), 16);
                        byte bid = Convert.ToByte(parts[1].Trim());
                        module = Create(did, bid) ?? new SimModule(did, bid, 0, 0, 0, 0, 0, new byte[0], new byte[0], new byte[0]);
                        s_modules[entry.Trim()] = module;
                    }
                    lock (module) module.BoardID = module.NextBoardID;
                    s_attached.Add(module);
                }
            }
            return 0;
        }

        public static byte ListDevice(ushort[] deviceIDs, byte[] boardIDs)
        {
            lock (s_modules)
            {
                int n = Math.Min(s_attached.Count, deviceIDs.Length);
                for (int i = 0; i < n; i++)
                {
                    deviceIDs[i] = s_attached[i].DeviceID;
                    boardIDs[i] = s_attached[i].BoardID;
                }
                return (byte)n;
            }
        }

        /// <summary>The attached module with this device and board ID, or null.</summary>
        public static SimModule Module(ushort deviceID, byte boardID)
        {
            lock (s_modules)
            {
                return s_attached.Find(m => m.DeviceID == deviceID && m.BoardID == boardID);
            }
        }

        public static bool SUPPORT_DI(byte mask) { return (mask & IO_DI) != 0; }
        public static bool SUPPORT_DO(byte mask) { return (mask & IO_DO) != 0; }
        public static bool SUPPORT_AI(byte mask) { return (mask & IO_AI) != 0; }
        public static bool SUPPORT_AO(byte mask) { return (mask & IO_AO) != 0; }
        public static bool SUPPORT_PI(byte mask) { return (mask & IO_PI) != 0; }
        public static bool SUPPORT_PO(byte mask) { return (mask & IO_PO) != 0; }

        static bool Bit(byte[] bits, int i) { return ((bits[i >> 3] >> (i & 0x07)) & 0x01) != 0; }

        static void SetBit(byte[] bits, int i, bool on)
        {
            if (on) bits[i >> 3] |= (byte)(1 << (i & 0x07));
            else bits[i >> 3] &= (byte)~(1 << (i & 0x07));
        }

        static void Copy<T>(T[] src, T[] dst) { Array.Copy(src, dst, Math.Min(src.Length, dst.Length)); }

        private SimModule m_module;

        /// <summary>
        /// Runs body on the open module under its lock when it has the I/O kind (count > 0). A
        /// module gone from the last scan (unplugged) answers no more.
        /// </summary>
        private int Call(Func<SimModule, int> count, Func<SimModule, int> body)
        {
            SimModule m = m_module;
            if (m == null) return ERR_NOT_OPEN;
            lock (s_modules)
            {
                if (!s_attached.Contains(m)) return ERR_NO_DEVICE;
            }
            lock (m)
            {
                if (count != null && count(m) == 0) return ERR_NOT_SUPPORT;
                m.Update();
                return body(m);
            }
        }

        /// <summary>A channel or type count of the open module; it needs no I/O kind.</summary>
        private int Count(out byte total, Func<SimModule, int> count)
        {
            SimModule m = m_module;
            total = m == null ? (byte)0 : (byte)count(m);
            return m == null ? ERR_NOT_OPEN : 0;
        }

        private int Dev(Action<SimModule> body) { return Call(null, m => { body(m); return 0; }); }
        private int DIDo(Action<SimModule> body) { return Call(m => m.DI, m => { body(m); return 0; }); }
        private int DODo(Action<SimModule> body) { return Call(m => m.DO, m => { body(m); return 0; }); }
        private int AIDo(Action<SimModule> body) { return Call(m => m.AI, m => { body(m); return 0; }); }
        private int AODo(Action<SimModule> body) { return Call(m => m.AO, m => { body(m); return 0; }); }
        private int PIDo(Action<SimModule> body) { return Call(m => m.PI, m => { body(m); return 0; }); }

        #region Device

        public int OpenDevice(ushort deviceID, byte boardID)
        {
            SimModule m = Module(deviceID, boardID);
            if (m == null || m.IOMask == 0) return ERR_NO_DEVICE;
            lock (m) m.LastSync = DateTime.Now;
            m_module = m;
            return 0;
        }

        public int CloseDevice() { m_module = null; return 0; }
        public int Dispose() { m_module = null; return 0; }
        public int SetCommTimeout(uint timeout) { return 0; }
        public int SYNCDevice() { return Dev(m => m.LastSync = DateTime.Now); }

        public int GetSoftWDTTimeout(out uint timeout)
        {
            uint v = 0;
            int res = Dev(m => v = m.WDTTimeout);
            timeout = v;
            return res;
        }

        public int SetSoftWDTTimeout(uint timeout) { return Dev(m => { m.WDTTimeout = timeout; m.LastSync = DateTime.Now; }); }

        public int GetSupportIOMask(out byte mask)
        {
            byte v = 0;
            int res = Dev(m => v = m.IOMask);
            mask = v;
            return res;
        }

        public int GetFwVer(out ushort ver)
        {
            ushort v = 0;
            int res = Dev(m => v = (ushort)(m.DeviceID >= 0x1000 ? 0x101 : 101));
            ver = v;
            return res;
        }

        public int GetDeviceNickName(out byte[] name)
        {
            byte[] v = new byte[0];
            int res = Dev(m => v = (byte[])m.NickName.Clone());
            name = v;
            return res;
        }

        public int SetDeviceNickName(string name) { return Dev(m => m.NickName = Encoding.ASCII.GetBytes(name)); }
        public int SetUserDefinedBoardID(byte boardID) { return Dev(m => m.NextBoardID = boardID); }
        public int LoadDefault() { return Dev(m => m.LoadDefault()); }

        public int GetDITotal(out byte total) { return Count(out total, m => m.DI); }
        public int GetDOTotal(out byte total) { return Count(out total, m => m.DO); }
        public int GetAITotal(out byte total) { return Count(out total, m => m.AI); }
        public int GetAOTotal(out byte total) { return Count(out total, m => m.AO); }
        public int GetPITotal(out byte total) { return Count(out total, m => m.PI); }

        #endregion

        #region DI

        public int DI_GetDigitalFilterWidth(out ushort width)
        {
            ushort v = 0;
            int res = DIDo(m => v = m.DIFilterWidth);
            width = v;
            return res;
        }

        public int DI_SetDigitalFilterWidth(ushort width) { return DIDo(m => m.DIFilterWidth = width); }

        public int DI_GetDigitalValueInverse(out uint inverse)
        {
            uint v = 0;
            int res = DIDo(m => v = m.DIValueInverse);
            inverse = v;
            return res;
        }

        public int DI_SetDigitalValueInverse(uint inverse) { return DIDo(m => m.DIValueInverse = inverse); }

        public int DI_GetCntEdgeTrigger(out uint trigger)
        {
            uint v = 0;
            int res = DIDo(m => v = m.DICntEdgeTrigger);
            trigger = v;
            return res;
        }

        public int DI_SetCntEdgeTrigger(uint trigger) { return DIDo(m => m.DICntEdgeTrigger = trigger); }

        public int DI_ReadValue(byte[] value)
        {
            return DIDo(m =>
            {
                for (int i = 0; i < m.DI; i++) SetBit(value, i, Bit(m.DILevel, i) ^ (m.DIValueInverse != 0));
            });
        }

        public int DI_ReadCounterValue(uint[] counter) { return DIDo(m => Copy(m.DICounter, counter)); }
        public int DI_WriteClearCounter(uint mask) { return DI_WriteClearCounter(mask, 0); }

        public int DI_WriteClearCounter(uint maskLow, uint maskHigh)
        {
            ulong mask = ((ulong)maskHigh << 32) | maskLow;
            return DIDo(m =>
            {
                for (int i = 0; i < m.DI && i < 64; i++) if (((mask >> i) & 1) != 0) m.DICounter[i] = 0;
            });
        }

        #endregion

        #region DO

        public int DO_GetPowerOnEnable(byte[] enable) { return DODo(m => Copy(m.DOPwrOnEnable, enable)); }
        public int DO_SetPowerOnEnable(byte[] enable) { return DODo(m => Copy(enable, m.DOPwrOnEnable)); }
        public int DO_GetSafetyEnable(byte[] enable) { return DODo(m => Copy(m.DOSafetyEnable, enable)); }
        public int DO_SetSafetyEnable(byte[] enable) { return DODo(m => Copy(enable, m.DOSafetyEnable)); }
        public int DO_GetSafetyValue(byte[] value) { return DODo(m => Copy(m.DOSafetyValue, value)); }
        public int DO_SetSafetyValue(byte[] value) { return DODo(m => Copy(value, m.DOSafetyValue)); }

        public int DO_GetDigitalOutputInverse(out uint inverse)
        {
            uint v = 0;
            int res = DODo(m => v = m.DOOutputInverse);
            inverse = v;
            return res;
        }

        public int DO_SetDigitalOutputInverse(uint inverse) { return DODo(m => m.DOOutputInverse = inverse); }
        public int DO_ReadValue(byte[] value) { return DODo(m => Copy(m.DOValue, value)); }
        public int DO_WriteValue(byte[] value) { return DODo(m => Copy(value, m.DOValue)); }

        #endregion

        #region AI

        public int AI_GetTotalSupportType(out byte total) { return Count(out total, m => m.AITypes.Length); }
        public int AI_GetSupportTypeCode(byte[] codes) { return AIDo(m => Copy(m.AITypes, codes)); }
        public int AI_GetTypeCode(byte[] codes) { return AIDo(m => Copy(m.AIType, codes)); }

        public int AI_SetTypeCode(byte[] codes)
        {
            return Call(m => m.AI, m =>
            {
                for (int i = 0; i < m.AI; i++) if (Array.IndexOf(m.AITypes, codes[i]) < 0) return ERR_INVALID_PARAM;
                Copy(codes, m.AIType);
                return 0;
            });
        }

        public int AI_GetChEnable(byte[] enable) { return AIDo(m => Copy(m.AIChEnable, enable)); }
        public int AI_SetChEnable(byte[] enable) { return AIDo(m => Copy(enable, m.AIChEnable)); }
        public int AI_GetResolution(byte[] resolution) { return AIDo(m => Copy(m.AIResolution, resolution)); }
        public int AI_GetChSampleRate(uint[] rate) { return AIDo(m => Copy(m.AISampleRate, rate)); }
        public int AI_SetChSampleRate(uint[] rate) { return AIDo(m => Copy(rate, m.AISampleRate)); }

        public int AI_GetFilterRejection(out byte value)
        {
            byte v = 0;
            int res = AIDo(m => v = m.AIFilterRejection);
            value = v;
            return res;
        }

        public int AI_SetFilterRejection(byte value) { return AIDo(m => m.AIFilterRejection = value); }

        public int AI_GetWireDetectEnable(out byte value)
        {
            byte v = 0;
            int res = AIDo(m => v = m.AIWireDetect);
            value = v;
            return res;
        }

        public int AI_SetWireDetectEnable(byte value) { return AIDo(m => m.AIWireDetect = value); }

        public int AI_GetCJCEnable(out byte value)
        {
            byte v = 0;
            int res = AIDo(m => v = m.AICJCEnable);
            value = v;
            return res;
        }

        public int AI_SetCJCEnable(byte value) { return AIDo(m => m.AICJCEnable = value); }

        public int AI_GetCJCOffset(out float value)
        {
            float v = 0;
            int res = AIDo(m => v = m.AICJCOffset);
            value = v;
            return res;
        }

        public int AI_SetCJCOffset(float value) { return AIDo(m => m.AICJCOffset = value); }
        public int AI_GetChCJCOffset(float[] offset) { return AIDo(m => Copy(m.AIChCJCOffset, offset)); }
        public int AI_SetChCJCOffset(float[] offset) { return AIDo(m => Copy(offset, m.AIChCJCOffset)); }

        public int AI_ReadCJCValue(out float value)
        {
            float v = 0;
            int res = AIDo(m => v = m.CJCValue);
            value = v;
            return res;
        }

        public int AI_ReadValue(float[] value, byte[] status)
        {
            return AIDo(m => { Copy(m.AIValue, value); Copy(m.AIStatus, status); });
        }

        /// <summary>Raw codes: the reading scaled over its type's range to 0..0xFFFF.</summary>
        public int AI_ReadValue(uint[] value, byte[] status)
        {
            return AIDo(m =>
            {
                for (int i = 0; i < m.AI && i < value.Length; i++)
                {
                    float[] r = Ranges[m.AIType[i]];
                    double scaled = (m.AIValue[i] - r[0]) / (r[1] - r[0]) * 0xFFFF;
                    value[i] = (uint)Math.Round(Math.Max(0, Math.Min(0xFFFF, scaled)));
                }
                Copy(m.AIStatus, status);
            });
        }

        public int AI_GetAlarmEnable(out byte hi, out byte lo)
        {
            byte h = 0, l = 0;
            int res = AIDo(m => { h = m.HiAlarmEnable; l = m.LoAlarmEnable; });
            hi = h; lo = l;
            return res;
        }

        public int AI_SetAlarmEnable(byte hi, byte lo) { return AIDo(m => { m.HiAlarmEnable = hi; m.LoAlarmEnable = lo; }); }

        public int AI_GetAlarmMode(out byte hi, out byte lo)
        {
            byte h = 0, l = 0;
            int res = AIDo(m => { h = m.HiAlarmMode; l = m.LoAlarmMode; });
            hi = h; lo = l;
            return res;
        }

        public int AI_SetAlarmMode(byte hi, byte lo) { return AIDo(m => { m.HiAlarmMode = hi; m.LoAlarmMode = lo; }); }
        public int AI_GetAlarmLimitAnalog(float[] hi, float[] lo) { return AIDo(m => { Copy(m.HiAlarmLimit, hi); Copy(m.LoAlarmLimit, lo); }); }
        public int AI_SetAlarmLimitAnalog(float[] hi, float[] lo) { return AIDo(m => { Copy(hi, m.HiAlarmLimit); Copy(lo, m.LoAlarmLimit); }); }

        public int AI_GetAlarmStatus(out byte hi, out byte lo)
        {
            byte h = 0, l = 0;
            int res = AIDo(m => { h = m.HiAlarmStatus; l = m.LoAlarmStatus; });
            hi = h; lo = l;
            return res;
        }

        /// <summary>Clears the latched high (1) or low (0) alarm bits in mask.</summary>
        public int AI_ClearAlarmLatchStatus(byte hiOrLo, byte mask)
        {
            return AIDo(m =>
            {
                if (hiOrLo == 1) m.HiAlarmStatus &= (byte)~mask;
                else m.LoAlarmStatus &= (byte)~mask;
            });
        }

        #endregion

        #region AO

        public int AO_GetTotalSupportType(out byte total) { return Count(out total, m => m.AOTypes.Length); }
        public int AO_GetSupportTypeCode(byte[] codes) { return AODo(m => Copy(m.AOTypes, codes)); }
        public int AO_GetTypeCode(byte[] codes) { return AODo(m => Copy(m.AOType, codes)); }

        /// <summary>A channel whose type changes moves its output to the new range's low end.</summary>
        public int AO_SetTypeCode(byte[] codes)
        {
            return Call(m => m.AO, m =>
            {
                for (int i = 0; i < m.AO; i++) if (Array.IndexOf(m.AOTypes, codes[i]) < 0) return ERR_INVALID_PARAM;
                for (int i = 0; i < m.AO; i++)
                {
                    if (m.AOType[i] != codes[i]) m.AOValue[i] = Ranges[codes[i]][0];
                    m.AOType[i] = codes[i];
                }
                return 0;
            });
        }

        public int AO_GetChEnable(byte[] enable) { return AODo(m => Copy(m.AOChEnable, enable)); }
        public int AO_SetChEnable(byte[] enable) { return AODo(m => Copy(enable, m.AOChEnable)); }
        public int AO_GetResolution(byte[] resolution) { return AODo(m => Copy(m.AOResolution, resolution)); }
        public int AO_GetPowerOnEnable(byte[] enable) { return AODo(m => Copy(m.AOPwrOnEnable, enable)); }
        public int AO_SetPowerOnEnable(byte[] enable) { return AODo(m => Copy(enable, m.AOPwrOnEnable)); }
        public int AO_GetPowerOnValue(float[] value) { return AODo(m => Copy(m.AOPwrOnValue, value)); }
        public int AO_SetPowerOnValue(float[] value) { return AODo(m => Copy(value, m.AOPwrOnValue)); }
        public int AO_GetSafetyEnable(byte[] enable) { return AODo(m => Copy(m.AOSafetyEnable, enable)); }
        public int AO_SetSafetyEnable(byte[] enable) { return AODo(m => Copy(enable, m.AOSafetyEnable)); }
        public int AO_GetSafetyValue(float[] value) { return AODo(m => Copy(m.AOSafetyValue, value)); }
        public int AO_SetSafetyValue(float[] value) { return AODo(m => Copy(value, m.AOSafetyValue)); }
        public int AO_GetSlewRate(byte[] rate) { return AODo(m => Copy(m.AOSlewRate, rate)); }
        public int AO_SetSlewRate(byte[] rate) { return AODo(m => Copy(rate, m.AOSlewRate)); }
        public int AO_ReadExpValue(float[] value) { return AODo(m => Copy(m.AOValue, value)); }

        /// <summary>The simulated output settles at once, so the current value is the expected one.</summary>
        public int AO_ReadCurValue(float[] value) { return AODo(m => Copy(m.AOValue, value)); }

        public int AO_WriteValue(byte channel, float value)
        {
            return Call(m => m.AO, m =>
            {
                if (channel >= m.AO) return ERR_INVALID_PARAM;
                float[] r = Ranges[m.AOType[channel]];
                if (value < r[0] || value > r[1]) return ERR_INVALID_PARAM;
                m.AOValue[channel] = value;
                return 0;
            });
        }

        #endregion

        #region PI

        public int PI_GetTotalSupportType(out byte total) { return Count(out total, m => m.PITypes.Length); }
        public int PI_GetSupportTypeCode(byte[] codes) { return PIDo(m => Copy(m.PITypes, codes)); }
        public int PI_GetTypeCode(byte[] codes) { return PIDo(m => Copy(m.PIType, codes)); }

        public int PI_SetTypeCode(byte[] codes)
        {
            return Call(m => m.PI, m =>
            {
                for (int i = 0; i < m.PI; i++) if (Array.IndexOf(m.PITypes, codes[i]) < 0) return ERR_INVALID_PARAM;
                Copy(codes, m.PIType);
                return 0;
            });
        }

        public int PI_GetTriggerMode(byte[] mode) { return PIDo(m => Copy(m.PITrigMode, mode)); }
        public int PI_SetTriggerMode(byte[] mode) { return PIDo(m => Copy(mode, m.PITrigMode)); }
        public int PI_GetChIsolatedFlag(byte[] flag) { return PIDo(m => Copy(m.PIIsolated, flag)); }
        public int PI_SetChIsolatedFlag(byte[] flag) { return PIDo(m => Copy(flag, m.PIIsolated)); }
        public int PI_GetLPFilterEnable(byte[] enable) { return PIDo(m => Copy(m.PILPFEnable, enable)); }
        public int PI_SetLPFilterEnable(byte[] enable) { return PIDo(m => Copy(enable, m.PILPFEnable)); }
        public int PI_GetLPFilterWidth(ushort[] width) { return PIDo(m => Copy(m.PILPFWidth, width)); }
        public int PI_SetLPFilterWidth(ushort[] width) { return PIDo(m => Copy(width, m.PILPFWidth)); }
        public int PI_ReadValue(uint[] count, byte[] status) { return PIDo(m => { Copy(m.PICount, count); Copy(m.PIStatus, status); }); }

        public int PI_ClearChCount(byte[] mask)
        {
            return PIDo(m => { for (int i = 0; i < m.PI; i++) if (Bit(mask, i)) m.PICount[i] = 0; });
        }

        public int PI_ClearChStatus(byte[] mask)
        {
            return PIDo(m => { for (int i = 0; i < m.PI; i++) if (Bit(mask, i)) m.PIStatus[i] = (byte)ChannelStatus.Good; });
        }

        /// <summary>
        /// Samples the counters of totalCh channels from startCh on a worker thread, one sample
        /// every 1000 / sampleRate ms, into buffer[channel offset, sample]; then calls back with
        /// the count.
        /// </summary>
        public int PI_ReadBulkValue(byte startCh, byte totalCh, uint logWidth, float sampleRate, uint size, uint[,] buffer, BulkValueFinishCallback onFinish)
        {
            return Call(m => m.PI, m =>
            {
                if (totalCh == 0 || startCh + totalCh > m.PI || sampleRate <= 0 || buffer.GetLength(0) < totalCh || buffer.GetLength(1) < size) return ERR_INVALID_PARAM;
                Thread worker = new Thread(() =>
                {
                    for (uint s = 0; s < size; s++)
                    {
                        lock (m)
                        {
                            for (int c = 0; c < totalCh; c++) buffer[c, s] = m.PICount[startCh + c];
                        }
                        Thread.Sleep((int)(1000 / sampleRate));
                    }
                    if (onFinish != null) onFinish(size);
                });
                worker.IsBackground = true;
                worker.Start();
                return 0;
            });
        }

        #endregion
    }
}
