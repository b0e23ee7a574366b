/*
 * Drives one USB I/O device from a Windows Forms window. Load opens the device through the driver
 * wrapper in m_UsbIO and fills the Information tab. It then reads the device's I/O mask and, for
 * each supported kind, caches that kind's settings in the fields below and builds a tab whose
 * setting-control events come back to the handlers here. Those handlers write the requested values
 * to the device; where a copy is cached, a failed write is logged with its error code and the
 * device's value is read back. A UI timer polls readings for the selected tab, a background thread
 * keeps the software watchdog synced, and FormClosing stops that thread before closing and
 * disposing the device.
 */
#region 使用的命名空间

using ICPDAS;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Text;

#endregion 使用的命名空间

namespace USB_2000_Utility
{
    /// <summary>
    /// FormUSBDevice 类，各种控制的功能实现的类
    /// </summary>
    public partial class FormUSBDevice : System.Windows.Forms.Form
    {
        #region DLL Import Declaration 声明

        /// <summary>
        /// GetSystemMenu 函数，获取窗口的系统菜单
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="bRevert"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// EnableMenuItem 函数
        /// </summary>
        /// <param name="hMenu"></param>
        /// <param name="wIDEnableItem"></param>
        /// <param name="wEnable"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);

        /// <summary>
        /// 定义静态的 int 类型的 SC_CLOSE ，表示系统菜单中的关闭项
        /// </summary>
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// 定义静态的 int 类型的 MF_ENABLED ，表示菜单项可用
        /// </summary>
        private const int MF_ENABLED = 0x0000;

        /// <summary>
        /// 定义静态的 int 类型的 MF_GRAYED ，表示菜单项不可使用
        /// </summary>
        private const int MF_GRAYED = 0x0001;

        /// <summary>
        /// Raw count of the system's high-resolution performance counter. GetTicks turns it into
        /// milliseconds with m_systemFreq, and the watchdog thread uses those milliseconds to space
        /// its SYNCDevice calls.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        /// <summary>
        /// Counts per second of the same counter. Each constructor reads it once into m_systemFreq,
        /// and GetTicks divides by it.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        #endregion DLL Import Declaration 声明

        #region   Constant

        /// <summary>
        /// "Digital Input" 表示数字量输入模块
        /// </summary>
        private const string DI_PAGE = "Digital Input";

        /// <summary>
        /// "Digital Output" 表示数字量输出模块
        /// </summary>
        private const string DO_PAGE = "Digital Output";

        /// <summary>
        /// "Analog Input" 表示模拟量输入模块
        /// </summary>
        private const string AI_PAGE = "Analog Input";

        /// <summary>
        /// "Analog Output" 表示模拟量输出模块
        /// </summary>
        private const string AO_PAGE = "Analog Output";

        /// <summary>
        /// "Pulse Input" 表示计数器输入模块
        /// </summary>
        private const string PI_PAGE = "Pulse Input";

        /// <summary>
        /// "Pulse Output" 表示计数器输出模块
        /// </summary>
        private const string PO_PAGE = "Pulse Output";

        #endregion

        #region Member Variable

        /// <summary>
        /// m_UsbIO 用来接收和发送与设备通信建立连接
        /// </summary>
        private ICPDAS.ICPDAS_USBIO m_UsbIO;

        /// <summary>
        /// 定义了本函数中的OnBulkValueFinish变量，该变量的类型为BulkValueFinishCallback
        /// </summary>
        private ICPDAS.ICPDAS_USBIO.BulkValueFinishCallback OnBulkValueFinish;

        /// <summary>
        /// 用来接收选择 USB 设备类型的的  ID 这个 ID 是在 USB 设备连接电脑之后，由 driver 自动默认生成
        /// U：即可用来接收  USBDAQ 系列
        /// </summary>
        private ushort m_usUsbDeviceID;

        /// <summary>
        /// 在使用双模块或多模块USB通信卡的情况下，用来区别不同的模块
        /// </summary>
        private byte m_byUsbBoardID;

        /// <summary>
        /// 存储模块类型
        /// </summary>
        private byte m_bySupportIOMask;

        /// <summary>
        /// 用来储存软件看门狗的超时值
        /// </summary>
        private uint m_SoftWDTTimeout;

        /// <summary>
        /// 看门狗设置所需要储存的状态对象
        /// </summary>
        private bool m_SoftWDTEnable;

        /// <summary>
        /// 声明 TypeCodeString 类的对象 m_TypeCodeStringTable
        /// </summary>
        private ICPDAS_TypeCodeString m_TypeCodeStringTable;

        /// <summary>
        /// 储存选择的节点
        /// </summary>
        private TreeNode m_SelectedNode;

        #region Member Variable  - DO module

        /// <summary>
        /// "m_byDOTotalCh" 用来储存所支持数字量输出的的通道总数
        /// </summary>
        private byte m_byDOTotalCh;

        /// <summary>
        /// "m_byDOPwrOnEnable" 用来储存数字量输出的 Power-on 使能
        /// </summary>
        private byte[] m_byDOPwrOnEnable;

        /// <summary>
        /// "m_byDOSafetyEnable" 从设备中读取数，表示是否使能安全值
        /// </summary>
        private byte[] m_byDOSafetyEnable;

        /// <summary>
        /// "m_byDOSafetyValue" 读取数值为输出状态，数值为1表示输出为高电平，数值为0 表示输出为低电平
        /// </summary>
        private byte[] m_byDOSafetyValue;

        /// <summary>
        /// "m_dwDOOutputInverse" 为数字量输出的反转设置
        /// </summary>
        private uint m_dwDOOutputInverse;

        #endregion

        #region Member Variable - DI module

        /// <summary>
        /// "m_byDITotalCh" 用来存储所支持数字量输入的通道总数
        /// </summary>
        private byte m_byDITotalCh;

        /// <summary>
        /// "m_wDigitalFilterWidth" Digital input filter delay time
        /// </summary>
        private ushort m_wDigitalFilterWidth;

        /// <summary>
        /// "m_dwDigitalValueInverse" 数字量输入的反转设置
        /// </summary>
        private uint m_dwDigitalValueInverse;

        /// <summary>
        /// "m_dwCounterEdgeTrigger"用来存储数字量输入计数器的边沿触发条件
        /// </summary>
        private uint m_dwCounterEdgeTrigger;

        #endregion

        #region Member Variable - AO module

        /// <summary>
        /// "m_byAOTotalCh" 用来存储模拟量输出的通道总数个数
        /// </summary>
        private byte m_byAOTotalCh;

        /// <summary>
        /// "m_byAOChTypeCode" 模拟量输出的通道类型码，表示模拟量输出的类型
        /// </summary>
        private byte[] m_byAOChTypeCode;

        /// <summary>
        /// "m_byAOChEnable" 模拟量输出的通道使能
        /// </summary>
        private byte[] m_byAOChEnable;

        /// <summary>
        /// "m_byAOResolution" 分辨率
        /// </summary>
        private byte[] m_byAOResolution;

        /// <summary>
        /// "m_byAOPwrOnMode" Power-on 模式
        /// </summary>
        private byte[] m_byAOPwrOnMode;

        /// <summary>
        /// "m_byAOSafetyMode" 模拟量输出的安全模式，1表示使能，0表示不使能
        /// </summary>
        private byte[] m_byAOSafetyMode;

        /// <summary>
        /// "m_fAOPwrOnValue" 读取的power-on值
        /// </summary>
        private float[] m_fAOPwrOnValue;

        /// <summary>
        /// "m_fAOSafetyValue" 读取的安全值
        /// </summary>
        private float[] m_fAOSafetyValue;

        /// <summary>
        /// "m_byAOSlewRate" 转换速率
        /// </summary>
        private byte[] m_byAOSlewRate;

        #endregion

        #region Member Variable - AI module

        /// <summary>
        /// "m_byAITotalCh" 硬件支持模拟量输入的通道总数
        /// </summary>
        private byte m_byAITotalCh;

        /// <summary>
        /// "m_byAIFilterRejection" 该寄存器为去噪功能
        /// </summary>
        private byte m_byAIFilterRejection;

        /// <summary>
        /// "m_byAIWireDetection" 该寄存器为线检测功能
        /// </summary>
        private byte m_byAIWireDetection;

        /// <summary>
        /// "m_byAICJCEnable" 该寄存器为 CJC 补偿使能
        /// </summary>
        private byte m_byAICJCEnable;

        /// <summary>
        /// "m_fAICJCOffset" 用来存储模块的CJC补偿值
        /// </summary>
        private float m_fAICJCOffset;

        /// <summary>
        /// "fAIChOffset" This method is used to set the CJC offset value of each channel
        /// </summary>
        private float[] m_fAIChOffset;

        /// <summary>
        /// "m_byAIChTypeCode" 用来存储通道的类型码值
        /// </summary>
        private byte[] m_byAIChTypeCode;

        /// <summary>
        /// "m_byAIChEnable" 它用来表示通道是否使能
        /// </summary>
        private byte[] m_byAIChEnable;

        /// <summary>
        /// "m_byAIResolution" 该寄存器用来设置通道的工作分辨率
        /// </summary>
        private byte[] m_byAIResolution;

        /// <summary>
        /// "m_dwSampleRate" 来储存不同的通道的采样率
        /// </summary>
        private uint[] m_dwSampleRate;

        /// <summary>
        /// "m_byHiAlarmEnable" 用来设置通道 Hi alarm 是否为使能
        /// </summary>
        private byte m_byHiAlarmEnable;

        /// <summary>
        /// "m_byHiAlarmMode" 用来设置通道 Hi alarm 为锁存或循环模式
        /// </summary>
        private byte m_byHiAlarmMode;

        /// <summary>
        /// "m_fHiAlarmLimit" 用来设置每个通道的 Hi 报警值
        /// </summary>
        private float[] m_fHiAlarmLimit;

        /// <summary>
        /// "m_byLoAlarmEnable" 用来设置通道 Low alarm 是否为使能
        /// </summary>
        private byte m_byLoAlarmEnable;

        /// <summary>
        /// "m_byLoAlarmMode" 用来设置通道 Low alarm 是否为锁存或循环模式(0:循环模式;1:锁存模式)
        /// </summary>
        private byte m_byLoAlarmMode;

        /// <summary>
        /// "m_fLoAlarmLimit" 用来设置每个通道的 Low 报警值
        /// </summary>
        private float[] m_fLoAlarmLimit;

        #endregion

        #region Member Variable - PI module

        /// <summary>
        /// "m_byPITotalCh" 用来存储计数器个数
        /// </summary>
        private byte m_byPITotalCh;

        /// <summary>
        /// 用来存储通道的类型码值
        /// </summary>
        private byte[] m_byPIChTypeCode;

        /// <summary>
        /// "m_byPITrigMode" 设置每个通道触发事件
        /// </summary>
        private byte[] m_byPITrigMode;

        /// <summary>
        /// "m_byPIChIsolatedFlag" 用来设置每个通道隔离标志(0:非隔离标志 1:隔离标志)
        /// </summary>
        private byte[] m_byPIChIsolatedFlag;

        /// <summary>
        /// "m_byPILPFEnable " 用来存储计数器低通滤波器的使能(0:不使用低通滤波器 1:使用低通滤波器)
        /// </summary>
        private byte[] m_byPILPFEnable;

        /// <summary>
        /// "m_usPILPFWidth" 用来储存低通滤波器的宽度
        /// </summary>
        private ushort[] m_usPILPFWidth;

        #endregion

        /// <summary>
        /// Loop flag for ThreadTask. Load sets it true just before the thread starts, and
        /// FormClosing sets it false; the loop ends at its next check after that. It is written on
        /// the UI thread and read on the background thread.
        /// </summary>
        private bool m_threadRun;
        /// <summary>
        /// Performance-counter counts per second, used as the divisor in GetTicks. It stays 0 when
        /// the query throws in the two-argument constructor.
        /// </summary>
        private long m_systemFreq;
        /// <summary>
        /// Millisecond time, from GetTicks, of the last SYNCDevice call made by ThreadTask. On each
        /// pass the loop compares the current time with it to decide whether the next sync is due.
        /// Only ThreadTask reads or writes it.
        /// </summary>
        double m_wdtTicks;
        #endregion

        /// <summary>
        /// 构造函数部分，主函数调用的时候会直接进入此处
        /// </summary>
        /// <param name="i_usUsbDeviceID">USB设备的ID</param>
        /// <param name="i_byUsbBoardID">USB通讯板的ID</param>
        /// <param name="i_tvDeviceList">USB设备列表的树</param>
        public FormUSBDevice(ushort i_usUsbDeviceID, byte i_byUsbBoardID, ref TreeView i_tvDeviceList)
        {

            // Designer controls must exist before anything below touches the form. Unlike the
            // two-argument constructor, this one keeps the designer height for every device.
            InitializeComponent();
            // The counter frequency is read once here. GetTicks divides by it, and Load later
            // starts the watchdog thread that relies on GetTicks.
            QueryPerformanceFrequency(out m_systemFreq);
            // Table that turns one-byte type codes into display strings. The AI, AO and PI pages
            // index it with codes read from the device, both for combo boxes and for the type
            // column of the channel lists.
            m_TypeCodeStringTable = new ICPDAS_TypeCodeString();
            // The device ID and board ID are kept for Load, which passes both to OpenDevice. The
            // device ID also selects device-specific layout, title and refresh branches throughout
            // the class.
            m_usUsbDeviceID = i_usUsbDeviceID;
            m_byUsbBoardID = i_byUsbBoardID;
            // Keeps the node that was selected in the device tree when this window was created;
            // only this constructor sets it.
            m_SelectedNode = i_tvDeviceList.SelectedNode;
            // Creates the wrapper without opening a device. The device is opened later, in
            // FormUSBDevice_Load, before any page is built.
            m_UsbIO = new ICPDAS_USBIO();
            
        }

        /// <summary>
        /// Constructor without the device tree. It chooses the layout height from the device ID
        /// first, because every designer control is created inside whichever InitializeComponent
        /// overload runs, and the height can't be changed by that call afterwards.
        /// </summary>
        public FormUSBDevice(ushort i_usUsbDeviceID, byte i_byUsbBoardID)
        {
            // Two device IDs get a taller tab control. The height overload puts the log box and
            // both buttons below it and makes the window taller to match.
            if (i_usUsbDeviceID == 0x1251)
            {
                // With 700 the tab control is 700 high, the log box and Clear button sit at 706,
                // Save at 735, and the client area is 794 high. The parameterless designer layout
                // uses the same offsets from a 446-high tab control: log at 452, Save at 481,
                // client height 540.
                InitializeComponent(700);
            }
            else if (i_usUsbDeviceID == 0x1245)
            {
                // 950 gives the log box and Clear button at 956, Save at 985 and a client height
                // of 1044. Every other ID keeps the fixed designer layout.
                InitializeComponent(950);
            }
            else InitializeComponent();

            // Construction goes on even if this query throws. The field keeps the value described
            // in its own doc comment.
            try
            {
                QueryPerformanceFrequency(out m_systemFreq);
            }
            catch (Exception ex)
            {

            }
            m_TypeCodeStringTable = new ICPDAS_TypeCodeString();
            m_usUsbDeviceID = i_usUsbDeviceID;
            m_byUsbBoardID = i_byUsbBoardID;
            // As in the other constructor, the wrapper is only created here; Load opens it with
            // the ID and board ID stored just above.
            m_UsbIO = new ICPDAS_USBIO();
        }
        /// <summary>
        /// Milliseconds from the performance counter: count × 1000 / counts per second. For
        /// example, 25,000,000 counts at 10,000,000 per second give 2500 ms. Only the difference
        /// between two calls means anything, and that is how ThreadTask uses it.
        /// </summary>
        public double GetTicks()
        {
            long ticks = 0;
            QueryPerformanceCounter(out ticks);

            // The multiplication by 1000 is done in long before the cast, and the division is done
            // in double. Fractions of a millisecond are therefore kept: 12,345 counts at
            // 10,000,000 per second give 1.2345 ms.
            return ((double)(ticks * 1000) / m_systemFreq);
        }
        /// <summary>
        /// Runs once the window is created. It opens the device, and only if that succeeds does it
        /// fill the Information tab, build the I/O tabs and start the watchdog thread. Every device
        /// call made later by a handler, timer or the thread depends on this open having succeeded.
        /// </summary>
        private void FormUSBDevice_Load(object sender, EventArgs e) 
        {
            // The communication timeout is set before OpenDevice, so the open itself already runs
            // with it. deviceInfoPage_LoadDefaultClick sets the same value of 1000 around its
            // reset call.
            m_UsbIO.SetCommTimeout(1000);

            int iOpenDeviceRes;
            try
            {
                // Only a result of 0 counts as success. Any other value is treated as an error
                // code, shown in the dialog and ends the form.
                if ((iOpenDeviceRes = m_UsbIO.OpenDevice(m_usUsbDeviceID, m_byUsbBoardID)) == 0)
                {
                    // Reads the stored watchdog timeout into m_SoftWDTTimeout before the thread
                    // starts. ThreadTask re-reads the timeout on every pass, so later changes are
                    // picked up there too.
                    iOpenDeviceRes = m_UsbIO.GetSoftWDTTimeout(out m_SoftWDTTimeout);

                    // RefreshFirstPage runs before RefreshConfigration. The window title and the
                    // Information tab at index 0 are therefore filled before the I/O tabs are
                    // appended after it.
                    RefreshFirstPage();
                    // Adds one tab per I/O kind reported by the device's support mask, plus Data
                    // Log when counters are supported. Each tab's cached settings are read just
                    // before that tab is built.
                    RefreshConfigration();
                    // The watchdog thread is a background thread, so it doesn't keep the process
                    // alive. m_threadRun is set before Start so the loop's first check already
                    // sees true.
                    Thread t = new Thread(new ThreadStart(ThreadTask));
                    t.IsBackground = true;
                    m_threadRun = true;
                    t.Start();
                }
                else
                {

                    // CloseDevice is called even though the open failed, so the wrapper is told to
                    // release the device before the form closes.
                    m_UsbIO.CloseDevice();

                    MessageBox.Show("Failed to open ICPDAS USB device.\n" + "[ErrCode]:" + iOpenDeviceRes.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    // Besides the dialog, the failure goes to the text log file through Log, not
                    // to the on-screen list, which closes with the form.
                    Log("Failed to open ICPDAS USB device.");  

                    // Closing from Load raises FormClosing, which closes the device again and
                    // disposes the wrapper. The return then skips the rest of Load.
                    this.Close();

                    return;

                }
            }
            catch (System.Exception ex)
            {
                // An exception from any step lands here: the open, the Information tab or page
                // building. The device is closed and the form shut down, so tabs built up to that
                // point are discarded with the window.
                m_UsbIO.CloseDevice();

                MessageBox.Show("Got an exception when opening device."+ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Shuts down in a fixed order. It stops the watchdog loop, waits briefly, closes the
        /// device, then disposes the wrapper and drops the reference. Any exception is only written
        /// to the console, so closing is never cancelled by a device error.
        /// </summary>
        private void FormUSBDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_threadRun = false;
                // The 100 ms pause gives ThreadTask a chance to see the cleared flag before
                // CloseDevice runs.
                Thread.Sleep(100);
                ///< 关闭设备
                m_UsbIO.CloseDevice();
                ///< 清除ICPDAS_USBIO类以下所申请的所有资源.
                m_UsbIO.Dispose();
                // With the field null, any later call through it throws NullReferenceException; it
                // can't reach the disposed wrapper.
                m_UsbIO = null;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the device's software watchdog fed. On each pass it re-reads the timeout and calls
        /// SYNCDevice once more than a quarter of that timeout has passed since the last sync, then
        /// sleeps a quarter of the timeout. With a timeout of 2000 the loop sleeps 500 and syncs
        /// whenever more than 500 ms have passed, so about four syncs fall within one timeout
        /// period. With a timeout of 0 no sync is ever sent.
        /// </summary>
        private void ThreadTask()
        {
            // The thread's start time counts as the last sync, so the first sync comes only after
            // a quarter of the timeout has passed.
            m_wdtTicks = GetTicks();
            try
            {
                while (m_threadRun)
                {
                    // Re-read on every pass, so a timeout set from the Information tab takes
                    // effect without restarting the thread.
                    m_UsbIO.GetSoftWDTTimeout(out m_SoftWDTTimeout);
                    // The timeout is divided as float, so 1000 gives 250 and 1001 gives 250.25.
                    // The elapsed time from GetTicks is compared against this in the same
                    // milliseconds.
                    if (m_SoftWDTTimeout > 0 && (GetTicks() - m_wdtTicks) > m_SoftWDTTimeout / 4f)
                    {
                        m_wdtTicks = GetTicks();
                        this.m_UsbIO.SYNCDevice();
                    }
                    // The cast truncates, so 1001 / 4 = 250.25 sleeps for 250. The sleep uses the
                    // timeout read at the top of this pass.
                    Thread.Sleep((int)(m_SoftWDTTimeout/4f));
                }
            }
            catch (System.Exception ex)
            {
              // Any exception from the device calls ends the loop. The thread shows this message
              // and exits, and no further syncs are sent until the window is reopened.
              MessageBox.Show("threadtask fail");
            }
        }

        #region Device Info Page Event - SetWDTTimeout
        /// <summary>
        /// Set Software WDT 的函数
        /// </summary>
        /// <param name="uiTimeout"></param>
        private void deviceInfoPage_SetWDTTimeoutClick(uint uiTimeout)
        {
            int iRes;
            // The Information tab is updated only after the device accepts the value, so it never
            // shows a timeout the device rejected. ThreadTask picks up the new value on its next
            // pass.
            if ((iRes = m_UsbIO.SetSoftWDTTimeout(uiTimeout)) != 0)
            {
                PutMeesageToLog("SetSoftWDTTimeout failure", iRes);
                return;
            }
            else
            {
                deviceInfoPage.SetSoftWDTTimeout(uiTimeout);
            }
        }
        #endregion

        #region Digital Input Module

        /// <summary>
        /// 为用户提供刷新数字量输入的配置
        /// </summary>
        private void RefreshDIConf()
        {
            //获取 DI 模块支持的通道总数
            m_UsbIO.GetDITotal(out m_byDITotalCh);

            //获取 DI 的 digital filter width
            m_UsbIO.DI_GetDigitalFilterWidth(out m_wDigitalFilterWidth);

            //获取 DI 的 digital value inverse
            m_UsbIO.DI_GetDigitalValueInverse(out m_dwDigitalValueInverse);

            //获取 DI 计数器的边沿触发设置
            m_UsbIO.DI_GetCntEdgeTrigger(out m_dwCounterEdgeTrigger);
        }

        /// <summary>
        /// 为用户提供数字量输入的配置界面
        /// </summary>
        private void InitialDIPage()
        {
            //创建一个界面
            TabPage tpDIPage = new System.Windows.Forms.TabPage(DI_PAGE);
            // Name, Tag and the Text set by the TabPage constructor all equal DI_PAGE.
            // tabControl_SelectedIndexChanged matches tabs by Text,
            // IOPage_LvChInfo_SelectedIndexChanged by Name, and RefreshValue and the CJC timer by
            // Tag, so all three must stay equal.
            tpDIPage.Name = DI_PAGE;
            tpDIPage.Tag = DI_PAGE;

            #region DIO Setting Control

            //创建一个DISettingControl的对象，类型为数字量输入
            ControlComponent.DISettingControl DISettingCtl = new ControlComponent.DISettingControl(m_byDITotalCh);

            //为计数器清零执行事件程序
            DISettingCtl.CntClrClick += new ControlComponent.DISettingControl.EventHandler_CntClrClick(DISettingCtl_CntClrClick);

            //为64位计数器清零执行事件程序
            DISettingCtl.CntClrClick64 += new ControlComponent.DISettingControl.EventHandler_CntClrClick64(DISettingCtl_CntClrClick64);

            //为设置数字量数字输入的过滤经历.任何信号经过这个过滤器，如果小于此设置时长，为噪音不会被采集
            DISettingCtl.SetDigitalFilterWidthClick += new ControlComponent.DISettingControl.EventHandler_SetDigitalFilterWidthClick(DISettingCtl_SetDigitalFilterWidthClick);

            //为设置数字量输入的反转
            DISettingCtl.SetDIValueInvClick += new ControlComponent.DISettingControl.EventHandler_SetDIValueInverseClick(DISettingCtl_SetDIValueInvClick);

            //设置数字量输入计数器的边沿触发
            DISettingCtl.SetCntEdgeTrigClick += new ControlComponent.DISettingControl.EventHandler_SetCounterEdgeTriggerClick(DISettingCtl_SetCntEdgeTrigClick);
            #endregion DIO Setting Control

            #region DIO Control

            //创建一个DIOControl的对象，类型为数字量输入
            ControlComponent.DIOControl DIOCtl = new ControlComponent.DIOControl(m_byDITotalCh, true);

            //为从控制输入数量的数据显示执行事件程序
            DIOCtl.ReadBack += new ControlComponent.DIOControl.EventHandler_ReadBackClick(DIOCtl_ReadBack);
            #endregion DIO Control

            #region DIO Page

            //创建一个DeviceIOPage的对象，添加数字量输入的设置控件和数据控件
            ControlComponent.DeviceIOPage DIPage = new ControlComponent.DeviceIOPage(DISettingCtl, DIOCtl, true, false, false);
            DIPage.Dock = DockStyle.Fill;



            //为DeviceIOPage包含的Control事件控件提供实例，为支持数字量输入的每个通道设置显示数据
            DIPage.LvChInfo_SelectedIndexChanged += new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(this.IOPage_LvChInfo_SelectedIndexChanged);

            //创建设置刷新数据间隔时间的函数
            DIPage.NumPollInterval_ValueChanged += new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(this.IOPage_NumPollInterval_ValueChanged);

            //将数字量输入的页面添加到选项卡中
            tpDIPage.Controls.Add(DIPage);

            // Tabs are appended in the order RefreshConfigration calls the Initial methods, after
            // the Information tab at index 0.
            tabControl.TabPages.Add(tpDIPage);
            #endregion DIO Page
        }

        /// <summary>
        /// 设置计数器边沿触发的函数
        /// </summary>
        /// <param name="dwCntEdgeTrig">用户设置的计数器边沿触发</param>
        private void DISettingCtl_SetCntEdgeTrigClick(uint dwCntEdgeTrig)
        {
            // Failures are only logged. The cached m_dwCounterEdgeTrigger is not touched here;
            // RefreshDIConf re-reads it each time the DI tab is selected.
            int iRes;

            //DI_SetCntEdgeTrigger 是用来设置计数器的边沿触发的
            if ((iRes = m_UsbIO.DI_SetCntEdgeTrigger(dwCntEdgeTrig)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set DI counter edge trigger failure", iRes);
            }
        }

        /// <summary>
        /// Set DI value inverse 设置通道输入的反转方向的函数
        /// </summary>
        /// <param name="dwDIValueInv"></param>
        private void DISettingCtl_SetDIValueInvClick(uint dwDIValueInv)
        {
            // Like the edge-trigger handler, this one only reports failures. The cached inverse
            // word is refreshed from the device when the DI tab is next selected.
            int iRes;

            //DI_SetDigitalValueInverse 用来设置通道输入反转方向的
            if ((iRes = m_UsbIO.DI_SetDigitalValueInverse(dwDIValueInv)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set DI value inverse failure", iRes);
            }
        }

        /// <summary>
        /// 设置数字量输入的过滤经期
        /// </summary>
        /// <param name="wFilterWidth"></param>
        private void DISettingCtl_SetDigitalFilterWidthClick(ushort wFilterWidth)
        {
            // The width is passed to the device unchanged. The cached m_wDigitalFilterWidth is
            // re-read on the next visit to the DI tab, not updated here.
            int iRes;

            //DI_SetDigitalFilterWidth 用来设置信号弹跳的延迟
            if ((iRes = m_UsbIO.DI_SetDigitalFilterWidth(wFilterWidth)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set DI digital filter width failure", iRes);
            }
        }

        /// <summary>
        /// 清除数字量输入计数器的函数
        /// </summary>
        /// <param name="dwCntClrMask"></param>
        private void DISettingCtl_CntClrClick(uint dwCntClrMask)
        {
            // The 32-bit mask picks which counters are cleared. Readings shown on the page change
            // only at the next timer refresh, which reads the counters again.
            int iRes;

            //DI_WriteClearCounter 用于数字量输入计数器的清零
            if ((iRes = m_UsbIO.DI_WriteClearCounter(dwCntClrMask)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码到PutMeesageToLog函数
                PutMeesageToLog("Clear DI counter failure", iRes);
            }
        }

        /// <summary>
        /// 清除64位的记录数
        /// </summary>
        /// <param name="dwCntClrMask_low"></param>
        /// <param name="dwCntClrMask_high"></param>
        private void DISettingCtl_CntClrClick64(uint dwCntClrMask_low, uint dwCntClrMask_high)
        {
            // Same clear, with the mask split into a low and a high 32-bit word. The two words are
            // passed to the wrapper's two-argument overload in that order.
            int iRes;

            //DI_WriteClearCounter 用于数字量输入计数器的清零
            if ((iRes = m_UsbIO.DI_WriteClearCounter(dwCntClrMask_low, dwCntClrMask_high)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Clear DI counter failure", iRes);
            }
        }

        #endregion

        #region Digital Output Module

        /// <summary>
        /// 为用户提供刷新数字量输出的配置
        /// </summary>
        private void RefreshDOConf()
        {
            //获取 DO 模块上的通道总数
            m_UsbIO.GetDOTotal(out m_byDOTotalCh);

            //创建所支持的每个数据量输出的通道数
            m_byDOPwrOnEnable = new byte[m_byDOTotalCh];
            // DO safety enable and safety value are bit-packed, one bit per channel, rounded up to
            // whole bytes: 12 channels need (12 + 7) >> 3 = 2 bytes. Power-on enable, allocated
            // above, is one byte per channel instead.
            m_byDOSafetyEnable = new byte[(m_byDOTotalCh + 7) >> 3];
            m_byDOSafetyValue = new byte[(m_byDOTotalCh + 7) >> 3];

            //获取 DO_PowerOn 的数据
            m_UsbIO.DO_GetPowerOnEnable(m_byDOPwrOnEnable);

            //获取 DO_SafetyEnable
            m_UsbIO.DO_GetSafetyEnable(m_byDOSafetyEnable);

            //获取 DO_SafetyValue
            m_UsbIO.DO_GetSafetyValue(m_byDOSafetyValue);

            //获取 DO_DigitalOutputInverse
            m_UsbIO.DO_GetDigitalOutputInverse(out m_dwDOOutputInverse);
        }

        /// <summary>
        /// 为用户提供数字量输出的配置界面
        /// </summary>
        private void InitialDOPage()
        {
            //创建一个将在UI界面上显示的对象
            TabPage tpDOPage = new System.Windows.Forms.TabPage(DO_PAGE);
            // Same Name, Tag and Text convention as the DI tab. The tab-change, selection and
            // refresh handlers find this page through those three values.
            tpDOPage.Name = DO_PAGE;
            tpDOPage.Tag = DO_PAGE;

            #region DIO Setting Control

            //创建一个DOSettingControl的对象，类型为数字量输出
            ControlComponent.DOSettingControl DOSettingCtl = new ControlComponent.DOSettingControl(m_byDOTotalCh);
            // 输出控制对象，用于设置Power On
            DOSettingCtl.SetPwrOnClick += new ControlComponent.DOSettingControl.EventHandler_SetPwrOnClick(DOSettingCtl_SetPwrOnClick);
            // 输出控制对象，用于设置是否使能安全值
            DOSettingCtl.SetSafetyEnableClick += new ControlComponent.DOSettingControl.EventHandler_SetSafetyEnableClick(DOSettingCtl_SetSafetyEnableClick);
            // 输出控制对象，用于设置安全值
            DOSettingCtl.SetSafetyValueClick += new ControlComponent.DOSettingControl.EventHandler_SetSafetyValueClick(DOSettingCtl_SetSafetyValueClick);
            // 输出控制对象，用于设置输出反转
            DOSettingCtl.SetDOOutInvClick += new ControlComponent.DOSettingControl.EventHandler_SetDOOutputInverseClick(DOSettingCtl_SetDOOutInvClick);
            #endregion DIO Setting Control

            #region DIO Control

            //创建一个DIOControl的对象，类型为数字量输出
            ControlComponent.DIOControl DIOCtl = new ControlComponent.DIOControl(m_byDOTotalCh, false);
            //添加事件处理程序，将DO值写入USBIO
            DIOCtl.WriteDO += new ControlComponent.DIOControl.EventHandler_WrDOClick(DIOCtl_WriteDO);
            //通过USBIO读DO的值
            DIOCtl.ReadBack += new ControlComponent.DIOControl.EventHandler_ReadBackClick(DIOCtl_ReadBack);
            #endregion DIO Control

            #region DIO Page

            //创建一个DeviceIOPage的对象，给这个对象添加个DIOControl的对象和DOSettingControl的对象
            ControlComponent.DeviceIOPage DOPage = new ControlComponent.DeviceIOPage(DOSettingCtl, DIOCtl, false, false, false);
            DOPage.Dock = DockStyle.Fill;

            // The DO page shares the channel-selection and poll-interval handlers with the other
            // I/O pages. RefreshValue does nothing for DO_PAGE, so DO states reach the page only
            // through DIOCtl_ReadBack.
            DOPage.LvChInfo_SelectedIndexChanged += new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(this.IOPage_LvChInfo_SelectedIndexChanged);
            DOPage.NumPollInterval_ValueChanged += new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(this.IOPage_NumPollInterval_ValueChanged);

            tpDOPage.Controls.Add(DOPage);
            //将Tabcontrol中添加一个数字量输出对象
            tabControl.TabPages.Add(tpDOPage);
            #endregion DIO Page
        }

        /// <summary>
        /// 用来读回数字量输出值的函数
        /// </summary>
        private void DIOCtl_ReadBack()
        {
            // Wired to the ReadBack event of both the DI and DO pages, and called directly when
            // the DO tab is selected. It reads the DO states and pushes them into the IOControl of
            // whichever tab is selected. That tab must therefore hold a DeviceIOPage whose
            // IOControl is a DIOControl, or the casts throw.
            int iRes;

            //获取当前选中的TabPage中的页面
            ControlComponent.DeviceIOPage DOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

            // One bit per DO channel, rounded up to whole bytes, as with the safety arrays.
            byte[] byDOVal = new byte[(m_byDOTotalCh + 7) >> 3];

            //DO_ReadValue 用来读输出状态的
            if ((iRes = m_UsbIO.DO_ReadValue(byDOVal)) == 0)
            {
                //从函数参数获取数字量输入或输出对象（DIOControl类型）
                ControlComponent.DIOControl DOControl = (ControlComponent.DIOControl)DOPage.IOControl;
                DOControl.RefreshDIOVal(byDOVal);
            }
            else
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Read DO failure", iRes);
            }
        }

        /// <summary>
        /// 向USB输出寄存值的函数
        /// </summary>
        /// <param name="byDOVal"></param>
        private void DIOCtl_WriteDO(byte[] byDOVal)
        {
            // After a failed write, the control is reset to the states it held before the user's
            // change, obtained through GerPreviousDIO. The display then doesn't show outputs the
            // device refused. A successful write changes nothing on screen here.
            int iRes;

            //DO_WriteValue 向USB输出寄存器中写值
            if ((iRes = m_UsbIO.DO_WriteValue(byDOVal)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                byte[] byPreviousDO;
                ControlComponent.DeviceIOPage DOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
                ControlComponent.DIOControl DOControl = (ControlComponent.DIOControl)DOPage.IOControl;
                PutMeesageToLog("Write DO failure", iRes);
                DOControl.GerPreviousDIO(out byPreviousDO);
                DOControl.RefreshDIOVal(byPreviousDO);
            }
        }

        /// <summary>
        /// 向USB输出数字量寄存器中设置Power On的函数
        /// </summary>
        /// <param name="byPwrOnSetting"></param>
        private void DOSettingCtl_SetPwrOnClick(byte[] byPwrOnSetting)
        {
            // The array comes from the DO setting control as is. Failures are only logged;
            // RefreshDOConf re-reads all DO settings each time the DO tab is selected.
            int iRes;

            //DO_SetPowerOnEnable 是用来USB寄存器设置Power On的
            if ((iRes = m_UsbIO.DO_SetPowerOnEnable(byPwrOnSetting)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set power-on setting failure", iRes);
            }
        }

        /// <summary>
        /// 向USB输出数字量寄存器中设置SafetyEnable的函数
        /// </summary>
        /// <param name="bySafetyEnableSetting"></param>
        private void DOSettingCtl_SetSafetyEnableClick(byte[] bySafetyEnableSetting)
        {
            // Safety enable travels bit-packed, as RefreshDOConf allocates it. Only failures are
            // reported.
            int iRes;

            //DO_SetSafetyEnable 是用来设置数字量安全值是否可用的
            if ((iRes = m_UsbIO.DO_SetSafetyEnable(bySafetyEnableSetting)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set safety enable setting failure", iRes);
            }
        }

        /// <summary>
        /// 向USB输出数字量寄存器中设置SafetyValue的函数
        /// </summary>
        /// <param name="bySafetyValueSetting"></param>
        private void DOSettingCtl_SetSafetyValueClick(byte[] bySafetyValueSetting)
        {
            // Safety values use the same bit-packed layout: bit 1 for a high output and 0 for a
            // low one, per channel.
            int iRes;

            //DO_SetSafetyValue 是用来设置数字量输出的安全值的
            if ((iRes = m_UsbIO.DO_SetSafetyValue(bySafetyValueSetting)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set safety value setting failure", iRes);
            }
        }

        /// <summary>
        /// 向USB数字量输出寄存器中设置输出反转的函数
        /// </summary>
        /// <param name="dwDOOutputInv"></param>
        private void DOSettingCtl_SetDOOutInvClick(uint dwDOOutputInv)
        {
            // The inverse word is sent as received. The cached m_dwDOOutputInverse catches up on
            // the next DO tab visit.
            int iRes;

            //DO_SetDigitalOutputInverse 是用来设置数字量输出的输出反转的
            if ((iRes = m_UsbIO.DO_SetDigitalOutputInverse(dwDOOutputInv)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set digital output value inverse failure", iRes);
            }
        }

        #endregion

        #region Analog Input Module

        /// <summary>
        /// 用于刷新AI的配置
        /// </summary>
        private void RefreshAIConf()
        {
            //GetAITotal 可以获得模拟量输入的通道总数
            m_UsbIO.GetAITotal(out m_byAITotalCh);

            //假设为USB-2026
            if (m_usUsbDeviceID == 0x41A)
            {
                // Only 0x41A reads per-channel sample rates here. Apart from the 0x40B path in the
                // channel-selection handler, this is the only place m_dwSampleRate is allocated,
                // so for other IDs it stays null until then.
                m_dwSampleRate = new uint[m_byAITotalCh];
                m_UsbIO.AI_GetChSampleRate(m_dwSampleRate);
            }
            else if(m_usUsbDeviceID == 0x1000)
            {
                // For 0x1000 the alarm enable and mode are one byte each, bit n for channel n.
                // They are unpacked with toBinary into arrays of one byte per channel.
                byte[] byHiAlarmEnable = new byte[m_byAITotalCh];
                byte[] byHiAlarmMode = new byte[m_byAITotalCh];
                byte[] byLoAlarmMode = new byte[m_byAITotalCh];
                byte[] byLoAlarmEnable = new byte[m_byAITotalCh];
                m_fHiAlarmLimit = new float[m_byAITotalCh];
                m_fLoAlarmLimit = new float[m_byAITotalCh];


                m_UsbIO.AI_GetAlarmEnable(out m_byHiAlarmEnable, out m_byLoAlarmEnable);
                toBinary(m_byHiAlarmEnable, m_byAITotalCh, byHiAlarmEnable);
                toBinary(m_byLoAlarmEnable, m_byAITotalCh, byLoAlarmEnable);
                m_UsbIO.AI_GetAlarmMode(out m_byHiAlarmMode, out m_byLoAlarmMode);
                toBinary(m_byHiAlarmMode, m_byAITotalCh, byHiAlarmMode);
                toBinary(m_byLoAlarmMode, m_byAITotalCh, byLoAlarmMode);
                m_UsbIO.AI_GetAlarmLimitAnalog(m_fHiAlarmLimit, m_fLoAlarmLimit);
            }
            else
            {
                //AI_GetFilterRejection 可以获得去噪是否可使用
                m_UsbIO.AI_GetFilterRejection(out m_byAIFilterRejection);
                //AI_GetWireDetectEnable 可以获得线测试是否可使用
                m_UsbIO.AI_GetWireDetectEnable(out m_byAIWireDetection);
                //AI_GetCJCEnable 可以获得模块的CJC补偿是否可使用
                m_UsbIO.AI_GetCJCEnable(out m_byAICJCEnable);
                //AI_GetCJCOffset 可以获得模块的CJC补偿值
                m_UsbIO.AI_GetCJCOffset(out m_fAICJCOffset);

                //AI_GetChCJCOffset 可以获得一个存储每个CJC补偿值的数组
                m_fAIChOffset = new float[m_byAITotalCh];
                // The per-channel CJC offsets are read only on this branch, which includes 0x40B.
                // AISettingCtl_SetChCJCOffsetClick and the channel-selection handler index
                // m_fAIChOffset for that ID.
                m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
            }

            //AI_GetChEnable 可以获得每个通道的使能是否打开
            m_byAIChEnable = new byte[(m_byAITotalCh + 7) >> 3];
            // Channel enable is bit-packed like the DO masks. Type code and resolution are one
            // byte per channel.
            m_UsbIO.AI_GetChEnable(m_byAIChEnable);

            //AI_GetTypeCode 可以获得每个通道的类型码
            m_byAIChTypeCode = new byte[m_byAITotalCh];
            m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);

            //AI_GetResolution 可以获得电子设备的分辨率
            m_byAIResolution = new byte[m_byAITotalCh];
            m_UsbIO.AI_GetResolution(m_byAIResolution);

            //AI_GetAlarmEnable 可以获得高低报警是否使能
            m_UsbIO.AI_GetAlarmEnable(out m_byHiAlarmEnable, out m_byLoAlarmEnable);

            //AI_GetAlarmMode 可以获得循环报警或锁存报警启用
            m_UsbIO.AI_GetAlarmMode(out m_byHiAlarmMode, out m_byLoAlarmMode);

            //AI_GetAlarmLimitAnalog 可以获得模拟量高低通道的报警限制值
            m_fHiAlarmLimit = new float[m_byAITotalCh];
            m_fLoAlarmLimit = new float[m_byAITotalCh];
            // Every ID reaches this common tail. Alarm enable, mode and limits are therefore read
            // and cached whichever branch ran above, and the limit arrays are newly allocated
            // here.
            m_UsbIO.AI_GetAlarmLimitAnalog(m_fHiAlarmLimit, m_fLoAlarmLimit);
        }

        /// <summary>
        /// 为模拟量输入设置控制对象 AISettingCtl
        /// </summary>
        private void InitialAIPage()
        {

            //创建一个“模拟量输入”的设置界面
            TabPage tpAIPage = new System.Windows.Forms.TabPage(AI_PAGE);
            // Same Name, Tag and Text convention as the other I/O tabs.
            tpAIPage.Name = AI_PAGE;
            tpAIPage.Tag = AI_PAGE;

            #region AI Setting Control

            //创建一个AISettingControl的对象，类型为模拟量输入
            ControlComponent.AISettingControl AISettingCtl = new ControlComponent.AISettingControl(m_byAITotalCh);
           //假设满足m_usUsbDeviceID=0x41A，表明这个模块是USB-2026
            if (m_usUsbDeviceID == 0x41A)        //USB-2026
            {
                //调整“Seleect channel”组所在位置的宽和高
                AISettingCtl.gbxSelCh_AISettingCtrl.Size = new System.Drawing.Size(AISettingCtl.gbxSelCh_AISettingCtrl.Size.Width, AISettingCtl.gbxSelCh_AISettingCtrl.Size.Height - 33);
                // 调整“Speed”组所在的位置变化
                AISettingCtl.gbxSampleSetting_AISettingCtrl.Location = new System.Drawing.Point(AISettingCtl.gbxSelCh_AISettingCtrl.Left, AISettingCtl.gbxSelCh_AISettingCtrl.Top + AISettingCtl.gbxSelCh_AISettingCtrl.Height + 10);

                AISettingCtl.gbxSampleSetting_AISettingCtrl.Size = new System.Drawing.Size(AISettingCtl.gbxSampleSetting_AISettingCtrl.Size.Width, AISettingCtl.gbxSampleSetting_AISettingCtrl.Size.Height);
               // 为采样率设置执行事件程序
                AISettingCtl.SampleSettingClick += new ControlComponent.AISettingControl.EventHandler_SampleSettingClick(AIControl_SampleRateClick);
                // 为CJC 设置设置所在的组不可见
                AISettingCtl.gbxCJCOffset_AISettingCtrl.Visible = false;
                // 为设备设置组所在的设置不可见
                AISettingCtl.gbxDeviceSetting_AISettingCtrl.Visible = false;
            }
            else if (m_usUsbDeviceID == 0x1000)
            {
                // 调整“Seleect channel”组所在位置的宽和高
                AISettingCtl.gbxSelCh_AISettingCtrl.Size = new System.Drawing.Size(AISettingCtl.gbxSelCh_AISettingCtrl.Size.Width, AISettingCtl.gbxSelCh_AISettingCtrl.Size.Height - 33);
                // For 0x1000 the plain set-type button is removed through RemoveBntSetType, and
                // type changes go through SetTypeAlarmClick instead. That handler sets type and
                // alarm settings together.
                AISettingCtl.RemoveBntSetType();
                // Each group is placed at the left edge of the group above it, with its top 10
                // pixels below that group's bottom. The high-alarm group follows the channel
                // group, then the low-alarm group, then the alarm panel.
                AISettingCtl.gbxHiAlarmSetting_AISettingCtrl.Location = new System.Drawing.Point(AISettingCtl.gbxSelCh_AISettingCtrl.Left, AISettingCtl.gbxSelCh_AISettingCtrl.Top + AISettingCtl.gbxSelCh_AISettingCtrl.Height + 10);
                AISettingCtl.gbxLoAlarmSetting_AISettingCtrl.Location = new System.Drawing.Point(AISettingCtl.gbxHiAlarmSetting_AISettingCtrl.Left, AISettingCtl.gbxHiAlarmSetting_AISettingCtrl.Top + AISettingCtl.gbxHiAlarmSetting_AISettingCtrl.Height + 10);
                AISettingCtl.pnlAlarmSetting_AISettingCtrl.Location = new System.Drawing.Point(AISettingCtl.gbxLoAlarmSetting_AISettingCtrl.Left, AISettingCtl.gbxLoAlarmSetting_AISettingCtrl.Top + AISettingCtl.gbxLoAlarmSetting_AISettingCtrl.Height + 10);
                // All three alarm events are wired only in this branch. Their handlers build the
                // single-byte per-channel masks this ID uses.
                AISettingCtl.SetTypeAlarmClick += new ControlComponent.AISettingControl.EventHandler_SetTypeAlarmClick(AISettingCtl_SetTypeAlarmClick);
                AISettingCtl.ClearHiAlarmClick += new ControlComponent.AISettingControl.EventHandler_ClearHiAlarmClick(AISettingCtl_ClearHiAlarmClick);
                AISettingCtl.ClearLoAlarmClick += new ControlComponent.AISettingControl.EventHandler_ClearLoAlarmClick(AISettingCtl_ClearLoAlarmClick);

                // These groups are hidden for this ID, and none of their events is wired in this
                // branch.
                AISettingCtl.gbxSampleSetting_AISettingCtrl.Visible = false;
                AISettingCtl.gbxCJCOffset_AISettingCtrl.Visible = false;
                AISettingCtl.gbxDeviceSetting_AISettingCtrl.Visible = false;
            }
            else if (m_usUsbDeviceID == 0x40B)
            {
                //添加数据格式的信息
                AISettingCtl.SetDataFormatComboBox(new String[] { "Engineering", "Percent", "2's complement" });
                //添加过滤的信息
                AISettingCtl.SetFilterRejectionComboBox(new String[] { "60Hz", "50Hz", });
                //添加线侦测
                AISettingCtl.SetWireDetectionComboBox(new String[] { "Disable", "Enable" });

                // Shows the CJC enable and offset read in RefreshAIConf's final branch. The CJC
                // temperature itself is polled later by timerRefreshCJCValue_Tick.
                AISettingCtl.RefreshCJCSetting(Convert.ToBoolean(m_byAICJCEnable), m_fAICJCOffset);
                AISettingCtl.SetChCJCOffsetClick += new ControlComponent.AISettingControl.EventHandler_SetChCJCOffsetClick(AISettingCtl_SetChCJCOffsetClick);
                AISettingCtl.DeviceSettingClick += new ControlComponent.AISettingControl.EventHandler_DeviceSettingClick(AIControl_DeviceSettingClick);
                AISettingCtl.CJCSettingClick += new ControlComponent.AISettingControl.EventHandler_CJCSettingClick(AISettingCtl_CJCSettingClick);

                AISettingCtl.gbxSampleSetting_AISettingCtrl.Visible = false;
            }
            // The CJC timer starts off. tabControl_SelectedIndexChanged enables it only for 0x40B
            // and 0x40A, and only while a DeviceIOPage tab is shown.
            timerRefreshCJCValue.Enabled = false;

            // The type combo lists only the codes the device reports as supported, each with its
            // display string from the type table. Index i of the string array and of the code
            // array describe the same type.
            byte byTotalSupportType;
            //Al_GetTotalSupportType 可以获得模拟量输入所支持的类型总数
            m_UsbIO.AI_GetTotalSupportType(out byTotalSupportType);

            //将它的类型码储存起来
            byte[] byAISupportTypeCode = new byte[byTotalSupportType];

            //获取模拟量输入所支持类型码
            m_UsbIO.AI_GetSupportTypeCode(byAISupportTypeCode);

            string[] szAITypeString = new string[byTotalSupportType];
            //储存支持的类型码的类型总数
            for (int i = 0; i < byTotalSupportType; i++)
            {
                szAITypeString[i] = m_TypeCodeStringTable[byAISupportTypeCode[i]];
            }
            //将模拟量输入的类型和类型码放到“设置模拟量输入的类型”中的下拉菜单中
            AISettingCtl.SetTypeComboBox(szAITypeString, byAISupportTypeCode);

            //该函数为激发给定事件，并响应AI_ChEnable模拟量输入的执行事件程序-开启通道设置
            AISettingCtl.ChEnableClick += new ControlComponent.AISettingControl.EventHandler_ChEnableClick(AISettingCtl_ChEnableClick);
            //该函数为激发给定事件，并响应AI_ChDisable模拟量输入的执行事件程序-关闭通道设置
            AISettingCtl.ChDisableClick += new ControlComponent.AISettingControl.EventHandler_ChDisableClick(AISettingCtl_ChDisableClick);
            //该函数为激发给定事件，并响应AI_SetType模拟量输入的执行事件程序-设置类型
            AISettingCtl.SetTypeClick += new ControlComponent.AISettingControl.EventHandler_SetTypeClick(AISettingCtl_SetTypeClick);

            AISettingCtl.ZeroCalibrationClick += new ControlComponent.AISettingControl.EventHandler_ZeroCalibrationClick(AIControl_ZeroCalibrationClick);
            AISettingCtl.SpanCalibrationClick += new ControlComponent.AISettingControl.EventHandler_SpanCalibrationClick(AIControl_SpanCalibrationClick);

            #endregion AI Setting Control

            #region AI Page

            //创建一个DeviceIOPage的对象，只含有模拟量输入的设置控件
            ControlComponent.DeviceIOPage AIPage = new ControlComponent.DeviceIOPage(AISettingCtl);

            //启动该部分的客户数据表格更新的目的是为了消除闪烁
            AIPage.DataListView.BeginUpdate();
            //满足如果模块是XB-310
            if (m_usUsbDeviceID == 0x1000)
            {
                //给模拟量输入加行数和列数
                for (int i = 0; i < m_byAITotalCh; i++)
                {
                    //为行数为i处添加一行，其内容为i
                    ListViewItem lvi = new ListViewItem(i.ToString());

                    //在列标题为行数和类型中添加空格，为下面添加值做准备
                    for (int j = 0; j < ControlComponent.DeviceIOPage.NUM_AI_DATACOLUMN ; j++) lvi.SubItems.Add("");
                    // 添加行内容,添加类型码所对应的通道数
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE].Text = m_TypeCodeStringTable[m_byAIChTypeCode[i]];
  
                    // '*****' fills the value and status columns until the first timer refresh
                    // writes real readings.
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE ].Text =  "*****";
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS].Text =  "*****";
                    AIPage.DataListView.Items.Add(lvi);
                }
            }
            else
            {
                //给模拟量输入加行数和列数
                for (int i = 0; i < m_byAITotalCh; i++)
                {
                    //为行数为i处添加一行，其内容为i
                    ListViewItem lvi = new ListViewItem(i.ToString());
                    //在列标题为行数和类型中添加空格，为下面添加值做准备
                    for (int j = 0; j < ControlComponent.DeviceIOPage.NUM_AI_DATACOLUMN; j++) lvi.SubItems.Add("");
                    //为标题类型添加行内容，添加类型码所对应的通道数
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE].Text = m_TypeCodeStringTable[m_byAIChTypeCode[i]];
                    //为标题数值添加行内容
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE].Text = "*****";
                    //为标题状态添加行内容
                    lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS].Text =  "*****";
                    //为数据表格添加列表项
                    AIPage.DataListView.Items.Add(lvi);
                }
            }

            //结束对数据列表视图的更新，用来消除闪烁
            AIPage.DataListView.EndUpdate();
            //调整 DeviceIOPage 中数据列表的列宽
            AIPage.AdjustListViewColumns();

            //设置一个属性，把所有的AIPage 的对象全部放入到一个独立的容器中，不可以重叠
            AIPage.Dock = DockStyle.Fill;
            //为DeviceIOPage包含的Control事件控件提供实例，为支持模拟量输入的每个通道设置显示数据
            AIPage.LvChInfo_SelectedIndexChanged += new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(this.IOPage_LvChInfo_SelectedIndexChanged);
            //创建设置刷新数据间隔时间的函数
            AIPage.NumPollInterval_ValueChanged += new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(this.IOPage_NumPollInterval_ValueChanged);

            //添加模拟量输入的页面
            tpAIPage.Controls.Add(AIPage);
            tabControl.TabPages.Add(tpAIPage);
            #endregion AI Page

        }

        /// <summary>
        /// Clears the latched high-alarm state for all channels or for the selected ones. The value
        /// timer is stopped for the whole handler, because MessageBox.Show runs a modal message
        /// loop that would otherwise still dispatch timer ticks and poll the device in the middle
        /// of the change.
        /// </summary>
        private void AISettingCtl_ClearHiAlarmClick(Boolean bSetAll)
        {
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            Boolean bExecute = true;

            // The mask is a single byte, bit n for channel n. Every shift is ANDed with 0xFF
            // before Convert.ToByte, so channels 8 and up add no bit.
            byte byClearHiFlagMaskLow = 0x00;


            timerRefreshValue.Stop();

            // With nothing selected and 'all' not chosen, the user is asked to pick a channel and
            // no device call is made. The timer is still restarted at the end.
            if (AIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        // For 4 channels the loop ORs in 0x01, 0x02, 0x04 and 0x08, giving 0x0F.
                        byClearHiFlagMaskLow |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                    }
                    
                }
                else
                {
                    byClearHiFlagMaskLow = 0x00;

                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        // Selected channels 1 and 3 give 0x02 | 0x08 = 0x0A.
                        byClearHiFlagMaskLow |= Convert.ToByte((0x01 << (AIPage.DataListView.SelectedIndices[i] & 0xFF)) & 0xFF);
                    }

                }
                
                // The first argument is 1 here and 0 in the low-alarm handler. The mask picks the
                // channels.
                if ((iRes = m_UsbIO.AI_ClearAlarmLatchStatus(1, byClearHiFlagMaskLow)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Clear Hi Alarm Latch failure", iRes);
                }
            }

            timerRefreshValue.Start();

        }

        /// <summary>
        /// Mirror of the high-alarm clear: same single-byte channel mask, same selection check and
        /// timer handling, with 0 as the first argument to AI_ClearAlarmLatchStatus.
        /// </summary>
        private void AISettingCtl_ClearLoAlarmClick(Boolean bSetAll)
        {
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            Boolean bExecute = true;
            byte byClearLoFlagMaskLow = 0x00;


            timerRefreshValue.Stop();

            if (AIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        byClearLoFlagMaskLow |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                    }


                }
                else
                {
                    byClearLoFlagMaskLow = 0x00;
                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        byClearLoFlagMaskLow |= Convert.ToByte((0x01 << (AIPage.DataListView.SelectedIndices[i] & 0xFF)) & 0xFF);
                    }
                    

                }

                if ((iRes = m_UsbIO.AI_ClearAlarmLatchStatus(0, byClearLoFlagMaskLow)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Clear Low Alarm Latch failure", iRes);

                }

            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// Applies a type code and high/low alarm enable, mode and limit to all or the selected
        /// channels, using four separate device writes. It then re-reads all four settings from the
        /// device and redraws the setting control and the type column from what the device reports.
        /// Alarm enables and modes travel as one byte each, bit n for channel n.
        /// </summary>
        private void AISettingCtl_SetTypeAlarmClick(Boolean bSetAll, byte byAIType, byte byHiAlarmEnable, byte byLoAlarmEnable, byte byHiAlarmMode, byte byLoAlarmMode, float fHiAlarmLimit, float fLoAlarmLimit)
        {
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            // Scratch arrays with one byte per channel. They hold the unpacked alarm masks, and
            // the same arrays are reused after the re-read for display.
            byte[] byTempHiEnable = new byte[m_byAITotalCh];
            byte[] byTempHiMode = new byte[m_byAITotalCh];
            byte[] byTempLoEnable = new byte[m_byAITotalCh];
            byte[] byTempLoMode = new byte[m_byAITotalCh];
            byte[] byTypeCode = new byte[m_byAITotalCh];
            Boolean bExecute = true;
            // Packed masks actually sent to the device. They start at 0, so in the all-channels
            // case a cleared flag leaves every bit 0.
            byte byHiTempEnable = 0x00;
            byte byHiTempMode = 0x00;
            byte byLoTempEnable = 0x00;
            byte byLoTempMode = 0x00;

            float[] fTempHiAlarm = new float[m_byAITotalCh];
            float[] fTempLoAlarm = new float[m_byAITotalCh];
            timerRefreshValue.Stop();

            if (AIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                if (bSetAll)
                {

                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        byTypeCode[i] = byAIType;

                    }
                    // Every channel gets the same bit. An enable above 0 sets bits 0 to n−1, so 4
                    // channels give 0x0F; an enable of 0 leaves the mask at 0.
                    for(int i = 0;i < m_byAITotalCh;i ++)
                    {
                        if (byHiAlarmEnable > 0)
                        {
                            byHiTempEnable |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                        }
                        else
                        {
                            byHiTempEnable &= Convert.ToByte((~(0x01 << (i & 0xFF))) & 0xFF);
                        }
                    }

                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        if (byLoAlarmEnable > 0)
                        {
                            byLoTempEnable |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                        }
                        else
                        {
                            byLoTempEnable &= Convert.ToByte((~(0x01 << (i & 0xFF))) & 0xFF);
                        }
                    }


                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        if (byHiAlarmMode > 0)
                        {
                            byHiTempMode |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                        }
                        else
                        {
                            byHiTempMode &= Convert.ToByte((~(0x01 << (i & 0xFF))) & 0xFF);
                        }
                    }

                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        if (byLoAlarmMode > 0)
                        {
                            byLoTempMode |= Convert.ToByte((0x01 << (i & 0xFF)) & 0xFF);
                        }
                        else
                        {
                            byLoTempMode &= Convert.ToByte((~(0x01 << (i & 0xFF))) & 0xFF);
                        }
                    }

                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        fTempHiAlarm[i] = fHiAlarmLimit;
                        fTempLoAlarm[i] = fLoAlarmLimit;
                    }


                    
                }
                else
                {
                    // For a partial update the cached masks are unpacked first, so unselected
                    // channels keep their current bits. A mask of 0x05 over 4 channels becomes
                    // {1,0,1,0}.
                    toBinary(m_byHiAlarmEnable, m_byAITotalCh, byTempHiEnable);
                    toBinary(m_byHiAlarmMode, m_byAITotalCh, byTempHiMode);
                    toBinary(m_byLoAlarmEnable, m_byAITotalCh, byTempLoEnable);
                    toBinary(m_byLoAlarmMode, m_byAITotalCh, byTempLoMode);

                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        // Selected channels take the new values directly. BitToLong shifts and
                        // adds each entry, so an entry counts as a single bit only when it is 0 or
                        // 1.
                        byTempHiEnable[AIPage.DataListView.SelectedIndices[i]] = byHiAlarmEnable;
                        byTempHiMode[AIPage.DataListView.SelectedIndices[i]] = byHiAlarmMode;
                        m_fHiAlarmLimit[AIPage.DataListView.SelectedIndices[i]] = fHiAlarmLimit;

                        byTempLoEnable[AIPage.DataListView.SelectedIndices[i]] = byLoAlarmEnable;
                        byTempLoMode[AIPage.DataListView.SelectedIndices[i]] = byLoAlarmMode;
                        m_fHiAlarmLimit[AIPage.DataListView.SelectedIndices[i]] = fHiAlarmLimit;

                        m_fLoAlarmLimit[AIPage.DataListView.SelectedIndices[i]] = fLoAlarmLimit;

                        // The selected channels' type codes and limits are written into the cached
                        // arrays before anything is sent. If a write fails, the cache keeps the
                        // requested values until the re-read below replaces them.
                        m_byAIChTypeCode[AIPage.DataListView.SelectedIndices[i]] = byAIType;
                    }
                    // Repacks the scratch arrays: {1,0,1,1} gives 1 + 4 + 8 = 13, or 0x0D. The
                    // byte cast keeps channels 0 to 7.
                    byHiTempEnable = (byte)BitToLong(byTempHiEnable, m_byAITotalCh);
                    byHiTempMode = (byte)BitToLong(byTempHiMode, m_byAITotalCh);
                    byLoTempEnable = (byte)BitToLong(byTempLoEnable, m_byAITotalCh);
                    byLoTempMode = (byte)BitToLong(byTempLoMode, m_byAITotalCh);

                    // The arrays sent are copies of the whole cached arrays, so unselected
                    // channels go to the device with their current values.
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        fTempHiAlarm[i] = m_fHiAlarmLimit[i];
                        fTempLoAlarm[i] = m_fLoAlarmLimit[i];
                        byTypeCode[i] = m_byAIChTypeCode[i];
                    }
                }

                int iRes;
                // Each of the four writes is tried even if an earlier one failed, and each failure
                // is logged on its own.
                if ((iRes = m_UsbIO.AI_SetTypeCode(byTypeCode)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Set analog input type code failure", iRes);
                }
                if ((iRes = m_UsbIO.AI_SetAlarmEnable(byHiTempEnable, byLoTempEnable)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Set analog alarm enable failure", iRes);
                }
                if ((iRes = m_UsbIO.AI_SetAlarmMode(byHiTempMode, byLoTempMode)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Set analog alarm mode failure", iRes);
                }
                if ((iRes = m_UsbIO.AI_SetAlarmLimitAnalog(fTempHiAlarm, fTempLoAlarm)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Set analog alarm limit failure", iRes);
                }
            }
            // Whatever the writes did, type codes and alarm settings are re-read from the device.
            // The control and type column therefore show what the device holds, not what was
            // requested. This also runs when no channel was selected.
            m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
            m_UsbIO.AI_GetAlarmEnable(out m_byHiAlarmEnable, out m_byLoAlarmEnable);
            m_UsbIO.AI_GetAlarmMode(out m_byHiAlarmMode, out m_byLoAlarmMode);
            m_UsbIO.AI_GetAlarmLimitAnalog(m_fHiAlarmLimit, m_fLoAlarmLimit);
            toBinary(m_byHiAlarmEnable, m_byAITotalCh, byTempHiEnable);
            toBinary(m_byHiAlarmMode, m_byAITotalCh, byTempHiMode);
            toBinary(m_byLoAlarmEnable, m_byAITotalCh, byTempLoEnable);
            toBinary(m_byLoAlarmMode, m_byAITotalCh, byTempLoMode);

            AICtl.RefreshTypeAlarm(m_byAIChTypeCode, byTempHiEnable, byTempLoEnable, byTempHiMode, byTempLoMode, m_fHiAlarmLimit, m_fLoAlarmLimit);

            //重新刷新页面中的类型
            string[] szAITypeString = new string[m_byAITotalCh];
            for (int i = 0; i < m_byAITotalCh; i++)
            {
                szAITypeString[i] = m_TypeCodeStringTable[m_byAIChTypeCode[i]];
            }

            // UpdateDataListView is invoked with a column index and one string per channel. It
            // rewrites that column for every row.
            AIPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE, szAITypeString);


            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为AI模块设置CJC补偿的值
        /// </summary>
        /// <param name="bSetAll">是否为全部通道设置</param>
        /// <param name="fChCJCOffset">设置的补偿值</param>
        private void AISettingCtl_SetChCJCOffsetClick(Boolean bSetAll, float fChCJCOffset)
        {
             //获取当前选中的TabPage中的页面及其设置控件
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            Boolean bExecute = true;
            // bRes turns false only when the device write fails. The cache is then re-read, and
            // the control is reset to the first selected channel's stored offset.
            Boolean bRes = true;

            timerRefreshValue.Stop();

            if (AIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        // With 'all', every entry of m_fAIChOffset is overwritten. The array
                        // exists here because RefreshAIConf's final branch allocates it for 0x40B,
                        // the only ID that wires this handler.
                        m_fAIChOffset[i] = fChCJCOffset;
                    }
                    if ((iRes = m_UsbIO.AI_SetChCJCOffset(m_fAIChOffset)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input channel CJC offset failure", iRes);
                        m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
                        bRes = false;
                    }

                }
                else
                {
                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        // Only the selected entries change. The whole array is still sent,
                        // carrying the cached offsets of unselected channels.
                        m_fAIChOffset[AIPage.DataListView.SelectedIndices[i]] = fChCJCOffset;
                    }
                    if ((iRes = m_UsbIO.AI_SetChCJCOffset(m_fAIChOffset)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input channel CJC offset failure", iRes);
                        m_UsbIO.AI_GetChCJCOffset(m_fAIChOffset);
                        bRes = false;
                    }
                }
                if(!bRes)
                {
                    // The channel CJC switch is shown as on, matching what the channel-selection
                    // handler shows for 0x40B.
                    AICtl.RefreshChCJCEnable(true, m_fAIChOffset[AIPage.DataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为模拟量输入设置类型码
        /// </summary>
        /// <param name="bSetAll">是否为全部通道设置</param>
        /// <param name="byTypeCode">所设置通道的类型码</param>
        private void AISettingCtl_SetTypeClick(Boolean bSetAll, byte byTypeCode)
        {
            //获取当前选中的TabPage中的页面及其设置控件
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            Boolean bExecute = true;
            // Same shape as the CJC offset handler. The cached type array is edited and sent
            // whole; after a failure it is re-read and the type combo reset to the first selected
            // channel's code.
            Boolean bRes = true;

            timerRefreshValue.Stop();

            if (AIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        m_byAIChTypeCode[i] = byTypeCode;
                    }
                    if ((iRes = m_UsbIO.AI_SetTypeCode(m_byAIChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input type code failure", iRes);
                        m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
                        bRes = false;
                    }
                }
                else
                {
                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byAIChTypeCode[AIPage.DataListView.SelectedIndices[i]] = byTypeCode;
                    }
                    if ((iRes = m_UsbIO.AI_SetTypeCode(m_byAIChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input type code failure", iRes);
                        m_UsbIO.AI_GetTypeCode(m_byAIChTypeCode);
                        bRes = false;
                    }
                }
                if (!bRes)
                {
                    AICtl.RefreshType(m_byAIChTypeCode[AIPage.DataListView.SelectedIndices[0]]);

                }
                // The type column is redrawn from the cache after success and after failure. It
                // shows the requested types when the write worked and the device's types when it
                // didn't.
                string[] szAITypeString = new string[m_byAITotalCh];
                for (int i = 0; i < m_byAITotalCh; i++)
                {
                    szAITypeString[i] = m_TypeCodeStringTable[m_byAIChTypeCode[i]];
                }

                AIPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE, szAITypeString);
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 模拟量输入设置中使能或禁止通道使用函数
        /// </summary>
        /// <param name="i_bEnable">使能或关闭通道</param>
        /// <param name="i_bSetAll">是否为全部通道设置</param>
        private void AISettingCtl_ChEnableSetting(Boolean i_bEnable, Boolean i_bSetAll)
        {
            //获取当前选中的TabPage中的页面
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (AIPage.DataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (i_bSetAll)
                {
                    for (int i = 0; i < m_byAITotalCh; i++)
                    {
                        if (i_bEnable)
                        {
                            // Channel i lives in byte i >> 3 at bit i & 7. For channel 10 that is
                            // bit 2 of byte 1, so enabling ORs 0x04 into m_byAIChEnable[1] and
                            // disabling ANDs it with 0xFB.
                            m_byAIChEnable[i >> 3] |= Convert.ToByte((0x01 << (i & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAIChEnable[i >> 3] &= Convert.ToByte((~(0x01 << (i & 0x07))) & 0xFF);
                        }
                    }
                    if ((iRes = m_UsbIO.AI_SetChEnable(m_byAIChEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input channel enable failure", iRes);
                        m_UsbIO.AI_GetChEnable(m_byAIChEnable);
                    }
                }
                else
                {
                    for (int i = 0; i < AIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        if (i_bEnable)
                        {
                            m_byAIChEnable[AIPage.DataListView.SelectedIndices[i] >> 3] |= Convert.ToByte((0x01 << (AIPage.DataListView.SelectedIndices[i] & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAIChEnable[AIPage.DataListView.SelectedIndices[i] >> 3] &= Convert.ToByte((~(0x01 << (AIPage.DataListView.SelectedIndices[i] & 0x07))) & 0xFF);
                        }
                    }
                    if ((iRes = m_UsbIO.AI_SetChEnable(m_byAIChEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog input channel enable failure", iRes);
                        m_UsbIO.AI_GetChEnable(m_byAIChEnable);
                    }
                }
                // On either branch, iRes holds the result of the single AI_SetChEnable call, and
                // the checkbox changes only on success. After a failure the cache has already been
                // re-read, and RefreshValue masks readings with that re-read cache.
                if (iRes == 0)
                {
                    ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
                    AICtl.RefreshChEnable(i_bEnable);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 该函数是关闭给定模拟量输入类型通道的函数
        /// </summary>
        /// <param name="bSetAll">是否为所以通道设置</param>
        private void AISettingCtl_ChDisableClick(Boolean bSetAll)
        {
            // The enable and disable buttons share AISettingCtl_ChEnableSetting; only the first
            // argument differs.
            AISettingCtl_ChEnableSetting(false, bSetAll);
        }

        /// <summary>
        /// 该函数是开启给定模拟量输入类型通道的函数
        /// </summary>
        /// <param name="bSetAll">是否为所有通道设置</param>
        private void AISettingCtl_ChEnableClick(Boolean bSetAll)
        {
            AISettingCtl_ChEnableSetting(true, bSetAll);
        }

        /// <summary>
        /// USB-2026 设置各通道的采样率
        /// </summary>
        /// <param name="dwSampleRate">各通道的采样率</param>
        private void AIControl_SampleRateClick(uint[] dwSampleRate)
        {
            // 获取当前选中的TabPage中的页面及其设置控件
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AISettingControl AICtl = (ControlComponent.AISettingControl)AIPage.SettingControl;


            timerRefreshValue.Stop();


            // Copies exactly m_byAITotalCh rates into the cached array. RefreshAIConf allocated
            // that array for 0x41A, the only ID that wires this handler.
            for (int i = 0; i < m_byAITotalCh; i++)
            {
                m_dwSampleRate[i] = dwSampleRate[i];
            }

            int iRes;
            if ((iRes = m_UsbIO.AI_SetChSampleRate(m_dwSampleRate)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set Sample Rate failure", iRes);

            }

            // The rates are read back and shown even after a successful write, so the control
            // always reflects the values the device kept.
            m_UsbIO.AI_GetChSampleRate(m_dwSampleRate);
            AICtl.RefreshChSampleRate(m_dwSampleRate);
            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供CJC设置的函数（使能，偏移量）
        /// </summary>
        /// <param name="bCJCEnable">CJC补偿是否可用</param>
        /// <param name="fCJCOffset">CJC补偿值</param>
        private void AISettingCtl_CJCSettingClick(bool bCJCEnable, float fCJCOffset)
        {
            //获取当前选中的TabPage中的页面
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            //获取模拟量输入设置对象（AISettingControl类型）
            ControlComponent.AISettingControl AISettingCtl = (ControlComponent.AISettingControl)AIPage.SettingControl;

            timerRefreshValue.Stop();
        
            // Here bExecute means that both writes succeeded. Either failure clears it, and only
            // then is the control redrawn from the re-read values.
            Boolean bExecute = true;

            
            // Convert.ToByte maps true to 1 and false to 0.
            m_byAICJCEnable = Convert.ToByte(bCJCEnable);
            int iRes;
            if ((iRes = m_UsbIO.AI_SetCJCEnable(m_byAICJCEnable)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set analog input CJC enable failure", iRes);
                m_UsbIO.AI_GetCJCEnable(out m_byAICJCEnable);
                bExecute = false;
            }

            // The offset is written even if the enable write failed; the two device calls are
            // independent.
            m_fAICJCOffset = fCJCOffset;
            if ((iRes = m_UsbIO.AI_SetCJCOffset(m_fAICJCOffset)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set analog input CJC offset failure", iRes);
                m_UsbIO.AI_GetCJCOffset(out m_fAICJCOffset);
                bExecute = false;
            }

            if (!bExecute)
            {
                AISettingCtl.RefreshCJCSetting(Convert.ToBoolean(m_byAICJCEnable), m_fAICJCOffset);
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供更改设备设置的配置（数据格式，过滤器拒绝，检测线）
        /// </summary>
        /// <param name="byDataFormat">数据格式</param>
        /// <param name="byFilterRejection">过滤器拒绝模式</param>
        /// <param name="byWireDetection">线检测使能</param>
        private void AIControl_DeviceSettingClick(byte byDataFormat, byte byFilterRejection, byte byWireDetection)
        {
            //获取当前选中的TabPage中的页面
            ControlComponent.DeviceIOPage AIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            //获取模拟量输入设置对象（AISettingControl类型）
            ControlComponent.AISettingControl AISettingCtl = (ControlComponent.AISettingControl)AIPage.SettingControl;
            timerRefreshValue.Stop();

            //将从设备设置中获取过滤器拒绝模式的数值存储到m_byAIFilterRejection里面
            m_byAIFilterRejection = byFilterRejection;
            int iRes;
            // After a failed write, the device value is re-read and shown. On success nothing is
            // redrawn, since the control already shows the chosen value.
            if ((iRes = m_UsbIO.AI_SetFilterRejection(m_byAIFilterRejection)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Set analog input filter rejection failure", iRes);
                m_UsbIO.AI_GetFilterRejection(out m_byAIFilterRejection);
                //刷新设备设置页面的值
                AISettingCtl.RefreshFilterRejection(m_byAIFilterRejection);
            }

            //假设USB设备的ID值为1043和1042
            if (m_usUsbDeviceID == 0x40B || m_usUsbDeviceID == 0x40A)
            {
                // Wire detection is written only for 0x40B and 0x40A; for other IDs the
                // byWireDetection argument has no effect. The byDataFormat argument is not passed
                // to the device here.
                m_byAIWireDetection = byWireDetection;
                if ((iRes = m_UsbIO.AI_SetWireDetectEnable(m_byAIWireDetection)) != 0)
                {
                    PutMeesageToLog("Set analog input wire detection failure", iRes);
                    m_UsbIO.AI_GetWireDetectEnable(out m_byAIWireDetection);
                    AISettingCtl.RefreshWireDetection(m_byAIWireDetection);
                }
            }

            timerRefreshValue.Start();
        }
        #endregion

        #region Analog Output Module

        /// <summary>
        /// 用于刷新AO的配置
        /// </summary>
        private void RefreshAOConf()
        {
            // Arrays are sized from the channel count. Type, resolution, power-on mode, slew rate
            // and the two float value arrays have one element per channel. Channel enable and
            // safety enable are bit-packed, so 6 channels need one byte for each of those two.
            m_UsbIO.GetAOTotal(out m_byAOTotalCh);

            //创建
            m_byAOChTypeCode = new byte[m_byAOTotalCh];
            m_byAOChEnable = new byte[(m_byAOTotalCh + 7) >> 3];
            m_byAOResolution = new byte[m_byAOTotalCh];
            m_byAOPwrOnMode = new byte[m_byAOTotalCh];
            m_byAOSafetyMode = new byte[(m_byAOTotalCh + 7) >> 3];
            m_byAOSlewRate = new byte[m_byAOTotalCh];
            m_fAOPwrOnValue = new float[m_byAOTotalCh];
            m_fAOSafetyValue = new float[m_byAOTotalCh];

            //读取模拟量输出的类型码
            m_UsbIO.AO_GetTypeCode(m_byAOChTypeCode);

            //使能模拟量输出
            m_UsbIO.AO_GetChEnable(m_byAOChEnable);

            //分辨率的模拟量输出
            m_UsbIO.AO_GetResolution(m_byAOResolution);

            //Power-on 模式的模拟量输出
            m_UsbIO.AO_GetPowerOnEnable(m_byAOPwrOnMode);

            //安全模式的模拟量输出使能
            m_UsbIO.AO_GetSafetyEnable(m_byAOSafetyMode);

            //Power-on 模拟量输出的数值
            m_UsbIO.AO_GetPowerOnValue(m_fAOPwrOnValue);

            //模拟量输出的安全值
            m_UsbIO.AO_GetSafetyValue(m_fAOSafetyValue);

            //模拟量输出的转换速率
            m_UsbIO.AO_GetSlewRate(m_byAOSlewRate);
        }

        /// <summary>
        /// Builds the AO tab around an AOControl, which writes single channels, and an
        /// AOSettingControl for type, enable, power-on, safety and slew rate. Unlike the AI and PI
        /// pages, the AO channel list is AOControl.AODataListView, and the AO handlers read their
        /// selections from it.
        /// </summary>
        private void InitialAOPage()
        {
            //创建一个"模拟量输出"的设置界面
            TabPage tpAOPage = new System.Windows.Forms.TabPage(AO_PAGE);
            tpAOPage.Name = AO_PAGE;
            tpAOPage.Tag = AO_PAGE;

            #region AO Control

            //创建一个AOControl的对象，为用户提供模拟量输出通道的数据显示
            ControlComponent.AOControl AOCtl = new ControlComponent.AOControl(m_byAOTotalCh);
            AOCtl.Dock = DockStyle.Fill;

            //添加写模拟量输出的事件处理程序
            AOCtl.WriteAO += new ControlComponent.AOControl.WriteAO_Handler(AOControl_WriteAO);

            //添加事件处理程序显示模拟量输出的数据
            AOCtl.LvAOChInfo_SelectedIndexChanged += new ControlComponent.AOControl.EventHandler_LvChInfo_SelectedIndexChanged(this.IOPage_LvChInfo_SelectedIndexChanged);
            #endregion AO Control

            #region AO Setting Control

            //创建一个AOSettingControl的对象，为用户提供模拟量输出的配置
            //类型码，模拟量输出使能/禁用，设置Power On 和安全数值，以及转换速率
            ControlComponent.AOSettingControl AOSettingCtl = new ControlComponent.AOSettingControl(m_byAOTotalCh);

            //添加AO_SetType类型码执行该事件程序
            AOSettingCtl.SetTypeCodeClick += new ControlComponent.AOSettingControl.EventHandler_SetTypeCodeClick(AOSettingCtl_SetTypeClick);

            //添加AO_ChannelEnableSetting类型码执行该事件程序
            AOSettingCtl.SetChannelEnable += new ControlComponent.AOSettingControl.EventHandler_ChannelEnableSetting(AOSettingCtl_ChEnableSetting);

            //添加用户点击“Power On”模拟量输出执行该事件程序
            AOSettingCtl.SetPwrOnClick += new ControlComponent.AOSettingControl.EventHandler_SetPwrOnClick(AOSettingCtl_SetPwrOnClick);

            //添加用户点击“Safety”模拟量输出执行该事件程序
            AOSettingCtl.SetSafetyClick += new ControlComponent.AOSettingControl.EventHandler_SetSafetyClick(AOSettingCtl_SetSafetyClick);

            //添加模拟量输出的转换速率的执行该事件程序
            AOSettingCtl.SetSlewRateClick += new ControlComponent.AOSettingControl.EventHandler_SetSlewRateClick(AOSettingCtl_SetSlewRate);

            //获取模拟量输出所支持类型码的个数
            byte byTotalSupportType;

            //获取模拟量输出所支持类型码的总数
            m_UsbIO.AO_GetTotalSupportType(out byTotalSupportType);

            //将它的类型码储存到数值byAOSupportTypeCode里面
            byte[] byAOSupportTypeCode = new byte[byTotalSupportType];

            //获取模拟量输出所支持类型码
            m_UsbIO.AO_GetSupportTypeCode(byAOSupportTypeCode);

            string[] szAOTypeString = new string[byTotalSupportType];
            //储存支持的类型码的类型总数
            for (byte i = 0; i < byTotalSupportType; i++)
            {
                szAOTypeString[i] = m_TypeCodeStringTable[byAOSupportTypeCode[i]];
            }
            //将模拟量输出的类型和类型码放到“设置模拟量输出的类型”中的下拉菜单中
            AOSettingCtl.SetTypeComboBox(szAOTypeString, byAOSupportTypeCode);

            //刷新模拟量输出界面的类型
            for (int i = 0; i < m_byAOTotalCh; i++)
            {
                string[] szAORangeString;
                // The type string is split on spaces and '~'. For a string shaped like '0 ~ 10 V'
                // the pieces are '0', '', '', '10' and 'V', because adjacent separators yield
                // empty pieces. Element 0 is therefore used as the low end, and the last two as
                // the high end and the unit.
                szAORangeString = m_TypeCodeStringTable[m_byAOChTypeCode[i]].Split(new char[] { ' ', '~' });
                AOCtl.AOControl_RefreshHiLoUnit(i, szAORangeString[0], szAORangeString[szAORangeString.Length - 2], szAORangeString[szAORangeString.Length - 1]);
            }
            #endregion AO Control Setting

            #region AO Page

            //创建一个DeviceIOPage的对象，它显示的数据一个是AOControl，一个是AOSettingControl
            ControlComponent.DeviceIOPage AOPage = new ControlComponent.DeviceIOPage(AOSettingCtl, AOCtl, false, false, false);

            //显示模拟量输出设置界面
            tpAOPage.Controls.Add(AOPage);
            tabControl.TabPages.Add(tpAOPage);
            #endregion AO Page
        }

        /// <summary>
        /// Writes one channel's value immediately. Failures are only logged; the expected and
        /// current columns catch up on the next timer refresh.
        /// </summary>
        private void AOControl_WriteAO(byte byChannel, float fAOValue)
        {
             //WriteAO_Handler 将数据写入USB输出通道
            int iRes;
            if ((iRes = m_UsbIO.AO_WriteValue(byChannel, fAOValue)) != 0)
            {
                //向USB Log中放置一个错误信息，并提供一个错误代码
                PutMeesageToLog("Write AO failure", iRes);
            }
        }

        /// <summary>
        /// 为用户AOControl提供更改模拟量输出类型码的接口,近被用来在UI上显示
        /// </summary>
        /// <param name="bSetAll">用户如果选择所有通道，模拟量输出类型码的值将会改变为所有通道</param>
        /// <param name="byTypeCode">用户使用的某类型模拟量输出类型码值</param>
        private void AOSettingCtl_SetTypeClick(bool bSetAll, byte byTypeCode)
        {
            //获取当前选中的TabPage中的页面，获取模拟量输出对象（AOControl类型）
            ControlComponent.DeviceIOPage AOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)AOPage.IOControl;
            ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)AOPage.SettingControl;

            //初始化类型
            Boolean bExecute = true;
            // bRes false means the write failed and the cache was re-read. The type combo is then
            // reset to the first selected channel's type.
            Boolean bRes = true;

            //停止实时进行页面数值的更新
            timerRefreshValue.Stop();

            //如果没有选择通道或此时选择全部通道
            if (AOCtl.AODataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byAOTotalCh; i++)
                    {
                        //同步更改m_byAOChTypeCode所属的所有的值
                        m_byAOChTypeCode[i] = byTypeCode;
                    }
                    if ((iRes = m_UsbIO.AO_SetTypeCode(m_byAOChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output type code failure", iRes);
                        //如果对函数和函数的值不成功，则重新获得模拟量输出的类型码，更改类型之前的类型码
                        m_UsbIO.AO_GetTypeCode(m_byAOChTypeCode);
                        bRes = false;
                    }
                }
                else//如果为所选择的通道
                {
                    for (int i = 0; i < AOCtl.AODataListView.SelectedIndices.Count; i++)
                    {
                        m_byAOChTypeCode[AOCtl.AODataListView.SelectedIndices[i]] = byTypeCode;
                    }
                    if ((iRes = m_UsbIO.AO_SetTypeCode(m_byAOChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output type code failure", iRes);
                        m_UsbIO.AO_GetTypeCode(m_byAOChTypeCode);
                        bRes = false;
                    }
                }
                if (!bRes)
                {
                    AOSettingCtl.RefreshType(m_byAOChTypeCode[AOCtl.AODataListView.SelectedIndices[0]]);
                }
                else
                {
                    // On success the user is reminded to check power-on and safety settings, and
                    // both value arrays are re-read from the device just below.
                    System.Windows.Forms.MessageBox.Show(
                        "Change Type Success! Please Check the Power On and Safety Mode!"
                        );
                }
                //重新刷新模拟量输出某些指示区的值
                string[] szAOTypeString = new string[m_byAOTotalCh];
                // Range labels for every channel are rebuilt from the cached types after any
                // attempt, using the same split as InitialAOPage.
                for (int i = 0; i < m_byAOTotalCh; i++)
                {
                    szAOTypeString[i] = m_TypeCodeStringTable[m_byAOChTypeCode[i]];
                    string[] szAORangeString;
                    szAORangeString = m_TypeCodeStringTable[m_byAOChTypeCode[i]].Split(new char[] { ' ', '~' });
                    AOCtl.AOControl_RefreshHiLoUnit(i, szAORangeString[0], szAORangeString[szAORangeString.Length - 2], szAORangeString[szAORangeString.Length - 1]);
                }
                // Power-on and safety values are re-read after every attempt, and the first
                // selected channel's values are shown.
                m_UsbIO.AO_GetPowerOnValue(m_fAOPwrOnValue);
                m_UsbIO.AO_GetSafetyValue(m_fAOSafetyValue);
                AOSettingCtl.RefreshPowerOnValue(m_fAOPwrOnValue[AOCtl.AODataListView.SelectedIndices[0]]);
                AOSettingCtl.RefreshSafetyValue(m_fAOSafetyValue[AOCtl.AODataListView.SelectedIndices[0]]);
            }

            //实时进行数据的更新
            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供模拟量输出通道使能或禁用
        /// </summary>
        /// <param name="i_bEnable">当选择的数值为真时，激活控制状态的设置</param>
        /// <param name="i_bSetAll">当为真时，所有通道应被应用并通过“真”来过滤</param>
        private void AOSettingCtl_ChEnableSetting(Boolean i_bEnable, Boolean i_bSetAll)
        {
            //获取当前选中的TabPage中的页面，获取模拟量输出对象（AOControl类型）
            ControlComponent.DeviceIOPage AOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)AOPage.IOControl;
            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (AOCtl.AODataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                bExecute = false;
            }
            //如果满足条件
            if (bExecute)
            {
                int iRes;

                if (i_bSetAll)
                {
                    for (int i = 0; i < m_byAOTotalCh; i++)
                    {
                        if (i_bEnable)
                        {
                            m_byAOChEnable[i >> 3] |= Convert.ToByte((0x01 << (i & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAOChEnable[i >> 3] &= Convert.ToByte((~(0x01 << (i & 0x07))) & 0xFF);
                        }
                    }
                    if ((iRes = m_UsbIO.AO_SetChEnable(m_byAOChEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output channel enable failure", iRes);
                        m_UsbIO.AO_GetChEnable(m_byAOChEnable);
                    }
                }
                else//不是所有通道
                {
                    for (int i = 0; i < AOCtl.AODataListView.SelectedIndices.Count; i++) //循环模拟量输出的数量，给定条件
                    {
                        if (i_bEnable) //“使能”为真
                        {
                            // Same bit layout as the AI enable mask: byte index >> 3, bit index &
                            // 7.
                            m_byAOChEnable[AOCtl.AODataListView.SelectedIndices[i] >> 3] |= Convert.ToByte((0x01 << (AOCtl.AODataListView.SelectedIndices[i] & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAOChEnable[AOCtl.AODataListView.SelectedIndices[i] >> 3] &= Convert.ToByte((~(0x01 << (AOCtl.AODataListView.SelectedIndices[i] & 0x07))) & 0xFF);
                        }
                    }

                    if ((iRes = m_UsbIO.AO_SetChEnable(m_byAOChEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output channel enable failure", iRes);
                        m_UsbIO.AO_GetChEnable(m_byAOChEnable);
                    }
                }
                if (iRes == 0)
                {
                    ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)AOPage.SettingControl;

                    //刷新使用模拟量输出的设置，选择所选的基于指定的布尔值启用的模拟量输出的模拟量
                    AOSettingCtl.RefreshChEnable(i_bEnable);
                    // AOControl_UserControlEnable receives only the first byte of the packed mask,
                    // which holds the enable bits of channels 0 to 7.
                    AOCtl.AOControl_UserControlEnable(m_byAOChEnable[0]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供使能“Power On”模式和赋值PoewerOnValue的函数
        /// </summary>
        /// <param name="i_bSetAll">确定是否为全部通道设置</param>
        /// <param name="byPwrOnEnable">工作启用的数值</param>
        /// <param name="fPwrOnVal">PwrOn 值</param>
        private void AOSettingCtl_SetPwrOnClick(Boolean i_bSetAll, byte byPwrOnEnable, float fPwrOnVal)
        {
            //获取当前选中的TabPage中的页面，获取模拟量输出对象（AOControl类型）
            ControlComponent.DeviceIOPage AOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)AOPage.IOControl;
            ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)AOPage.SettingControl;

            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (AOCtl.AODataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                //如果为所有通道设置
                if (i_bSetAll)
                {
                    // With 'all', every channel gets the same power-on mode and value before both
                    // arrays are sent.
                    for (int i = 0; i < m_byAOTotalCh; i++)
                    {
                        //为m_byAOPwrOnMode赋值
                        m_byAOPwrOnMode[i] = byPwrOnEnable;
                        //为m_fAOPwrOnValue赋值
                        m_fAOPwrOnValue[i] = fPwrOnVal;
                    }
                    //允许设置模拟量输出的Power On模式
                    if ((iRes = m_UsbIO.AO_SetPowerOnEnable(m_byAOPwrOnMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output power on enable failure", iRes);
                        m_UsbIO.AO_GetPowerOnEnable(m_byAOPwrOnMode);
                    }
                    //使能模拟量输出的Power On数值
                    if ((iRes = m_UsbIO.AO_SetPowerOnValue(m_fAOPwrOnValue)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output power on value failure", iRes);
                        m_UsbIO.AO_GetPowerOnValue(m_fAOPwrOnValue);
                    }
                }
                else//不是全部通道
                {
                    // Without 'all', only the first selected channel changes, however many
                    // channels are selected.
                    m_byAOPwrOnMode[AOCtl.AODataListView.SelectedIndices[0]] = byPwrOnEnable;
                    m_fAOPwrOnValue[AOCtl.AODataListView.SelectedIndices[0]] = fPwrOnVal;

                    // Mode and value go in two separate writes. Each failure re-reads only its own
                    // array.
                    if ((iRes = m_UsbIO.AO_SetPowerOnEnable(m_byAOPwrOnMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output power on enable failure", iRes);
                        m_UsbIO.AO_GetPowerOnEnable(m_byAOPwrOnMode);
                    }
                    if ((iRes = m_UsbIO.AO_SetPowerOnValue(m_fAOPwrOnValue)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output power on value failure", iRes);
                        m_UsbIO.AO_GetPowerOnValue(m_fAOPwrOnValue);
                    }
                }
                // iRes now holds only the value write's result. If it is 0 the control shows the
                // requested mode and value; otherwise it shows the first selected channel's cached
                // mode and value.
                if (iRes == 0)
                {
                    //为所有通道模式执行power-On模式
                    AOSettingCtl.RefreshPowerOnMode(byPwrOnEnable);
                    //为所有通道模式执行 power-On 值
                    AOSettingCtl.RefreshPowerOnValue(fPwrOnVal);
                }
                else
                {
                    AOSettingCtl.RefreshPowerOnMode(m_byAOPwrOnMode[AOCtl.AODataListView.SelectedIndices[0]]);
                    AOSettingCtl.RefreshPowerOnValue(m_fAOPwrOnValue[AOCtl.AODataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供模拟量输出通道的安全值和安全模式的函数
        /// </summary>
        /// <param name="i_bSetAll">指示是否为全部通道设置</param>
        /// <param name="bySafeEnable">用于启用所有通道安全模式</param>
        /// <param name="fSafetyVal">安全数值</param>
        private void AOSettingCtl_SetSafetyClick(Boolean i_bSetAll, byte bySafeEnable, float fSafetyVal)
        {
            //获取当前选中的TabPage中的页面，获取模拟量输出对象（AOControl类型）
            ControlComponent.DeviceIOPage AOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)AOPage.IOControl;
            ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)AOPage.SettingControl;

            Boolean bExecute = true;            //假设成功运行界面

            timerRefreshValue.Stop();           //停止定时刷新
            //当前所选择的通道数目为0，并且此时没有选择全部通道时，报错
            if (AOCtl.AODataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;           //执行不成功
            }

            if (bExecute)
            {
                int iRes;

                if (i_bSetAll)
                {
                    // Safety mode is bit-packed, and only a value of exactly 1 sets a bit. For 10
                    // channels with safety on, byte 0 becomes 0xFF and byte 1 gains bits 0 and 1,
                    // while every entry of m_fAOSafetyValue gets the value.
                    for (int i = 0; i < m_byAOTotalCh; i++)
                    {
                        //如果此时安全模式启动
                        if (bySafeEnable == 1)
                        {
                            m_byAOSafetyMode[i >> 3] |= Convert.ToByte((0x01 << (i & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAOSafetyMode[i >> 3] &= Convert.ToByte((~(0x01 << (i & 0x07))) & 0xFF);
                        }

                        //为模拟量数组 m_fAOSafetyValue 赋值
                        m_fAOSafetyValue[i] = fSafetyVal;
                    }

                    //为所有通道传送参数进行设置，允许使用模拟量输出安全模式
                    if ((iRes = m_UsbIO.AO_SetSafetyEnable(m_byAOSafetyMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output safety enable failure", iRes);
                        m_UsbIO.AO_GetSafetyEnable(m_byAOSafetyMode);
                    }

                    //使能模拟量输出的安全数值
                    if ((iRes = m_UsbIO.AO_SetSafetyValue(m_fAOSafetyValue)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output safety value failure", iRes);
                        m_UsbIO.AO_GetSafetyValue(m_fAOSafetyValue);
                    }
                }
                else    //如果此时没有选择所有的通道
                {
                    // The mode bit changes for every selected channel, but the safety value only
                    // for the first selected one.
                    for (int i = 0; i < AOCtl.AODataListView.SelectedIndices.Count; i++)
                    {
                        //为传送模拟量输出安全模式参数赋值
                        if (bySafeEnable == 1)
                        {
                            m_byAOSafetyMode[AOCtl.AODataListView.SelectedIndices[i] >> 3] |= Convert.ToByte((0x01 << (AOCtl.AODataListView.SelectedIndices[i] & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byAOSafetyMode[AOCtl.AODataListView.SelectedIndices[i] >> 3] &= Convert.ToByte((~(0x01 << (AOCtl.AODataListView.SelectedIndices[i] & 0x07))) & 0xFF);
                        }
                    }
                    //为安全数组赋值
                    m_fAOSafetyValue[AOCtl.AODataListView.SelectedIndices[0]] = fSafetyVal;

                    if ((iRes = m_UsbIO.AO_SetSafetyEnable(m_byAOSafetyMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output safety enable failure", iRes);
                        m_UsbIO.AO_GetSafetyEnable(m_byAOSafetyMode);
                    }

                    if ((iRes = m_UsbIO.AO_SetSafetyValue(m_fAOSafetyValue)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output safety value failure", iRes);
                        m_UsbIO.AO_GetSafetyValue(m_fAOSafetyValue);
                    }
                }

                // As in the power-on handler, iRes reflects only the safety value write.
                if (iRes == 0)
                {
                    //刷新模拟量输出对象对应的SafetyMode和SafetyValue的值 
                    AOSettingCtl.RefreshSafetyMode(bySafeEnable);
                    AOSettingCtl.RefreshSafetyValue(fSafetyVal);
                }
                else
                {
                    //刷新所选通道的SafetyMode和SafetyValue的值
                    AOSettingCtl.RefreshSafetyMode((byte)((m_byAOSafetyMode[AOCtl.AODataListView.SelectedIndices[0] >> 3] >> (AOCtl.AODataListView.SelectedIndices[0] & 0x07)) & 0x01));
                    AOSettingCtl.RefreshSafetyValue(m_fAOSafetyValue[AOCtl.AODataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供设置模拟量输出通道转换速率的函数
        /// </summary>
        /// <param name="i_bSetAll">显示全部通道必须被设置</param>
        /// <param name="bySlewRate">给出的率值</param>
        private void AOSettingCtl_SetSlewRate(Boolean i_bSetAll, byte bySlewRate)
        {
            //获取当前选中的TabPage中的页面，获取模拟量输出对象（AOControl类型）
            ControlComponent.DeviceIOPage AOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)AOPage.IOControl;

            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (AOCtl.AODataListView.SelectedIndices.Count == 0 && !i_bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1
                );

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (i_bSetAll)
                {
                    for (int i = 0; i < m_byAOTotalCh; i++)
                    {
                        m_byAOSlewRate[i] = bySlewRate;
                    }

                    if ((iRes = m_UsbIO.AO_SetSlewRate(m_byAOSlewRate)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output slew rate failure", iRes);
                        m_UsbIO.AO_GetSlewRate(m_byAOSlewRate);
                    }
                }
                else
                {
                    // Only the first selected channel's slew rate changes; the whole array is
                    // sent.
                    m_byAOSlewRate[AOCtl.AODataListView.SelectedIndices[0]] = bySlewRate;
                    if ((iRes = m_UsbIO.AO_SetSlewRate(m_byAOSlewRate)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set analog output slew rate failure", iRes);
                        m_UsbIO.AO_GetSlewRate(m_byAOSlewRate);
                    }
                }

                // The control is redrawn only on success. After a failure the cache is re-read but
                // the control keeps the requested rate.
                if (iRes == 0)
                {
                    ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)AOPage.SettingControl;
                    AOSettingCtl.RefreshSlewRate(bySlewRate);
                }
            }

            timerRefreshValue.Start();
        }

        #endregion

        #region Counter Input Module
        /// <summary>
        /// 获取不同通道计数器的触发类型和模块性类型
        /// </summary>
        private void RefreshPIConf()
        {
            //首先获取计数器的个数
            m_UsbIO.GetPITotal(out m_byPITotalCh);
            //创建储存计数器个数的一个存储空间
            m_byPIChTypeCode = new byte[m_byPITotalCh];
            // Trigger mode and type code are one byte per channel. The isolated flag and low-pass
            // enable are bit-packed, and filter widths are one ushort per channel.
            m_byPITrigMode = new byte[m_byPITotalCh];
            m_byPIChIsolatedFlag = new byte[(m_byPITotalCh + 7) >> 3];
            m_byPILPFEnable = new byte[(m_byPITotalCh + 7) >> 3];
            m_usPILPFWidth = new ushort[m_byPITotalCh];
            //PI_GetTypeCode 用来获取数值的触发类型码值  m_byPIChTypeCode 为类型码 
            m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
            //PI_GetTriggerMode 用来获取不同通道的触发事件类型，并将它的值存储到m_byPITrigMode里面
            m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
            //PI_GetChIsolatedFlag 用来存储获取通道隔离标记的值，0表示未被隔离，1表示隔离，并将它的标记存储到m_byPIChIsolatedFlag；
            m_UsbIO.PI_GetChIsolatedFlag(m_byPIChIsolatedFlag);
            //PI_GetLPFilterEnable 用来获取低通滤波器的使能，然后存储进m_byPILPFEnable；
            m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
            //PI_GetLPFilterWidth 用来获取低通滤波器的宽度数值，并储存到m_usPILPFWidth
            m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
        }

        /// <summary>
        /// 为使用者提供界面配置计数器输入
        /// </summary>
        private void InitialPIPage()
        {
            //创建一个"计数器输入"的设置界面
            TabPage tpPIPage = new System.Windows.Forms.TabPage(PI_PAGE);
            tpPIPage.Name = PI_PAGE;
            tpPIPage.Tag = PI_PAGE;

            #region PI Setting Control

            //创建一个PISettingControl的对象，满足用户能设置计数器模块
            ControlComponent.PISettingControl PISettingCtl = new ControlComponent.PISettingControl(m_byPITotalCh);
            //获取计数器输入支持类型码的个数
            byte byTotalSupportType;
            //获取计数器支持输入类型码的总个数
            m_UsbIO.PI_GetTotalSupportType(out byTotalSupportType);
            //创建一个类型码储存空间用来储存支持的类型的个数
            byte[] byPISupportTypeCode = new byte[byTotalSupportType];
            //获取计数器输入支持的类型码
            m_UsbIO.PI_GetSupportTypeCode(byPISupportTypeCode);

            //创建储存类型码的储存空间
            string[] szPITypeString = new string[byTotalSupportType];
            //将类型码对应的字符串存储到储存空间中
            for (int i = 0; i < byTotalSupportType; i++)
            {
                szPITypeString[i] = m_TypeCodeStringTable[byPISupportTypeCode[i]];
            }

            //添加为支持类型码添加可选的下拉菜单
            PISettingCtl.SetTypeComboBox(szPITypeString, byPISupportTypeCode);
            //添加为触发方式添加可选的下拉菜单
            PISettingCtl.SetTrigModeComboBox(new string[] { "Falling Edge", "Rising Edge", "Both" });
            //添加为通道隔离设置添加可选的下拉菜单
            PISettingCtl.SetChIsolatedComboBox(new string[] { "Non-isolated (TTL)", "Isolated" });

            //清除计数器计数时执行此事件程序
            PISettingCtl.ClearChCountClick += new ControlComponent.PISettingControl.EventHandler_ClearChCountClick(PISettingCtl_ClearChCountClick);
            //清除计数器通道状态时执行此事件程序
            PISettingCtl.ClearChStatusClick += new ControlComponent.PISettingControl.EventHandler_ClearChStatusClick(PISettingCtl_ClearChStatusClick);
            //用户更改类型执行此事件程序
            PISettingCtl.SetTypeClick += new ControlComponent.PISettingControl.EventHandler_SetTypeClick(PISettingCtl_SetTypeClick);
            //用户设置触发方式执行此事件程序
            PISettingCtl.SetTrigModeClick += new ControlComponent.PISettingControl.EventHandler_SetTrigModeClick(PISettingCtl_SetTrigModeClick);
            //用户设置是否使用低通滤波器并所设置的宽度执行此事件程序
            PISettingCtl.SetLPFClick += new ControlComponent.PISettingControl.EventHandler_SetLPFClick(PISettingCtl_SetLPFClick);
            //如果设置是否使用隔离设置执行此事件程序
            PISettingCtl.SetChIsolatedFlagClick += new ControlComponent.PISettingControl.EventHandler_SetChIsolatedFlagClick(PISettingCtl_SetChIsolatedFlagClick);
            #endregion PI Setting Control

            #region PI Page

            //创建一个DeviceIOPage的对象，该对象必须含有一个PISettingControl， 没有DIOControl
            ControlComponent.DeviceIOPage PIPage = new ControlComponent.DeviceIOPage(PISettingCtl);

            //更新数据表格
            PIPage.DataListView.BeginUpdate();

            //通过一个计数器输入支持的通道总数来为对象填充通道内容
            for (int i = 0; i < m_byPITotalCh; i++)
            {
                ListViewItem lvi = new ListViewItem(i.ToString());
                // The item's Tag holds its channel number; the AI rows carry it only in their
                // text.
                lvi.Tag = i;

                // The PI list reuses the AI column count, so it has the same type, value and
                // status columns that RefreshValue fills.
                for (int j = 0; j < ControlComponent.DeviceIOPage.NUM_AI_DATACOLUMN; j++) lvi.SubItems.Add("");

                lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE].Text = m_TypeCodeStringTable[m_byPIChTypeCode[i]];
                lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE].Text = "*****";
                lvi.SubItems[ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS].Text = "*****";
                PIPage.DataListView.Items.Add(lvi);
            }

            //结束对客户数据列表视图的修改，进行刷新，防止闪烁
            PIPage.DataListView.EndUpdate();
            //让数据列表视图自动适应DeviceIOPage更改
            PIPage.AdjustListViewColumns();

            //修改数据格式并且为对象选择最大控件允许位置
            PIPage.Dock = DockStyle.Fill;
            //添加事件处理程序，为计数器提供界面显示
            PIPage.LvChInfo_SelectedIndexChanged += new ControlComponent.DeviceIOPage.EventHandler_LvChInfo_SelectedIndexChanged(this.IOPage_LvChInfo_SelectedIndexChanged);
            //添加事件处理程序，创建设置刷新数据间隔时间的函数
            PIPage.NumPollInterval_ValueChanged += new ControlComponent.DeviceIOPage.EventHandler_numPollInterval_ValueChanged(this.IOPage_NumPollInterval_ValueChanged);

            //添加对象到界面中
            tpPIPage.Controls.Add(PIPage);

            tabControl.TabPages.Add(tpPIPage);
            #endregion PI Page

            #region DataLog Page

            //创建一个"数据记录"的设置界面
            tpPIPage = new System.Windows.Forms.TabPage("Data Log");
            // The Data Log tab's Name, Tag and Text are all 'Data Log'. Its first control is a
            // DataLogPage, not a DeviceIOPage, so the tab-change handler turns both timers off
            // while it is shown, and RefreshValue never runs for it.
            tpPIPage.Name = "Data Log";
            tpPIPage.Tag = "Data Log";

            //创建一个DataLogPage的对象，给用户提供一个界面增加这些对象，并进行数据记录
            ControlComponent.DataLogPage DatalogPge = new ControlComponent.DataLogPage(Convert.ToInt32(m_byPITotalCh), 60000, 10000);
            DatalogPge.Dock = DockStyle.Fill;

            //添加事件处理程序，启动开始执行
            DatalogPge.StartLogClick += new ControlComponent.DataLogPage.EventHandler_StartLogClick(DataLogPge_StartLogClick);
            //添加事件处理程序读取数据的完成
            DatalogPge.GetBulkFinish += new ControlComponent.DataLogPage.EventHandler_GetBulkFinish(DataLogPge_GetBulkFinish);

            //添加操作，当被通知的请求批量值返回函数是完整的，可以使用回调了
            OnBulkValueFinish = new ICPDAS.ICPDAS_USBIO.BulkValueFinishCallback(DatalogPge.OnBulkValueFinish);

            // 添加对象到界面中
            tpPIPage.Controls.Add(DatalogPge);

            // By now OnBulkValueFinish holds the page's finish method. DataLogPge_StartLogClick
            // passes this same delegate to every PI_ReadBulkValue call.
            tabControl.TabPages.Add(tpPIPage);
            #endregion DataLog Page
        }

        /// <summary>
        /// Applies a new poll interval to the value timer. Timer.Interval throws for values below
        /// 1, so the page must supply a positive number. The timer is restarted whether or not it
        /// was running.
        /// </summary>
        private void IOPage_NumPollInterval_ValueChanged(int iPollInterval)
        {
            timerRefreshValue.Stop();
            timerRefreshValue.Interval = iPollInterval;
            timerRefreshValue.Start();
        }

        /// <summary>
        /// 计数器批量数据读取完成时发生，重新启用系统菜单中的关闭项
        /// </summary>
        private void DataLogPge_GetBulkFinish()
        {
            //获取系统菜单
            IntPtr hMenu = GetSystemMenu(this.Handle, false);
            //执行EnableMenuItem函数，启用关闭项
            EnableMenuItem(hMenu, SC_CLOSE, MF_ENABLED);
        }

        /// <summary>
        /// Starts a bulk counter read into a buffer sized from the log time and sample rate. The
        /// window's close command is greyed while the read runs. It is enabled again by
        /// DataLogPge_GetBulkFinish, or at once if the start fails.
        /// </summary>
        private void DataLogPge_StartLogClick(byte byStartCh, byte byTotalCh, uint uiLogWidth, float fSampleRate)
        {
            try
            {
                // The log size in samples is width / 1000 × rate, so a width of 10000 at 100 gives
                // 1000 samples. LogBuffer then has byTotalCh rows of 1000 columns.
                ControlComponent.DataLogPage DataLogPage = (ControlComponent.DataLogPage)tabControl.SelectedTab.Controls[0];

                //计算所能支持的数据量大小
                uint uiLogSize = Convert.ToUInt32(Convert.ToSingle(uiLogWidth) / 1000.0f * fSampleRate);
                //创建一个二维数组，行数为计数器输入支持的通道总数，列数为计数器支持的数据量大小
                DataLogPage.LogBuffer = new UInt32[byTotalCh, uiLogSize];

                //禁用系统菜单中的关闭项
                IntPtr hMenu = GetSystemMenu(this.Handle, false);
                // GetSystemMenu with bRevert false returns the window's current system menu, which
                // is changed in place.
                EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);

                int iRes;
                //PI_ReadBulkValue读取计数器输入的所有数值
                if ((iRes = m_UsbIO.PI_ReadBulkValue(byStartCh, byTotalCh, uiLogWidth, fSampleRate, uiLogSize, DataLogPage.LogBuffer, OnBulkValueFinish)) != 0)
                {
                    // When the start call fails, the close item is enabled again and the page's
                    // log settings are unlocked, so a new attempt can be made.
                    PutMeesageToLog("Get bulk value failure", iRes);

                    //重新启用系统菜单中的关闭项
                    EnableMenuItem(hMenu, SC_CLOSE, MF_ENABLED);
                    DataLogPage.EnDisbtnGBXLogSetting(true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 设置低通滤波器的使能和宽度
        /// </summary>
        /// <param name="bSetAll">指示是否所有通道都被设置</param>
        /// <param name="bEnableLPF">指示数据过滤是否启用</param>
        /// <param name="iLPFWidth">低通滤波器的宽度</param>
        private void PISettingCtl_SetLPFClick(Boolean bSetAll, Boolean bEnableLPF, int iLPFWidth)
        {
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl PICtl = (ControlComponent.PISettingControl)PIPage.SettingControl;
            Boolean bExecute = true;
            // bRes false means one of the two writes failed and its array was re-read. The control
            // is then reset from the first selected channel's cached enable bit and width.
            Boolean bRes = true;

            timerRefreshValue.Stop();

            //指示没有选择通道，并且不是全部通道
            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;                    //运行错误
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    // Widths must fit 0 to 65535, or Convert.ToUInt16 throws.
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        //为低通滤波器宽度赋值
                        m_usPILPFWidth[i] = Convert.ToUInt16(iLPFWidth);
                        //为低通滤波器使能赋值
                        if (bEnableLPF)
                        {
                            m_byPILPFEnable[i >> 3] |= Convert.ToByte((0x01 << (i & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byPILPFEnable[i >> 3] &= Convert.ToByte((~(0x01 << (i & 0x07))) & 0xFF);
                        }
                    }

                    //设置低通滤波器的使能
                    if ((iRes = m_UsbIO.PI_SetLPFilterEnable(m_byPILPFEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter low-pass filter enable failure", iRes);
                        m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
                        bRes = false;
                    }
                    if ((iRes = m_UsbIO.PI_SetLPFilterWidth(m_usPILPFWidth)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter low-pass filter width failure", iRes);
                        m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
                        bRes = false;
                    }
                }
                else //如果不是全部通道
                {

                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        m_usPILPFWidth[PIPage.DataListView.SelectedIndices[i]] = Convert.ToUInt16(iLPFWidth);

                        if (bEnableLPF)
                        {
                            m_byPILPFEnable[PIPage.DataListView.SelectedIndices[i] >> 3] |= Convert.ToByte((0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07)) & 0xFF);
                        }
                        else
                        {
                            m_byPILPFEnable[PIPage.DataListView.SelectedIndices[i] >> 3] &= Convert.ToByte((~(0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07))) & 0xFF);
                        }
                        // Channels pair as 2k and 2k+1, so the partner of 5 is 4 and the partner
                        // of 6 is 7. If the partner's type code is 0x54, 0x55 or 0x56, the partner
                        // gets the same filter width and enable.
                        byte byPartnerCh;
                        byte byPartnerTypeCode;
                        //满足if的条件为奇数
                        if ((PIPage.DataListView.SelectedIndices[i] & 0x01) == 1)
                        {
                            byPartnerCh = Convert.ToByte(PIPage.DataListView.SelectedIndices[i] - 1);
                        }
                        else
                        {
                            byPartnerCh = Convert.ToByte(PIPage.DataListView.SelectedIndices[i] + 1);
                        }
                        byPartnerTypeCode = this.m_byPIChTypeCode[byPartnerCh];

                        //此时的类型码的值为类型码1 2 3
                        if (byPartnerTypeCode == 0x56 || byPartnerTypeCode == 0x54 || byPartnerTypeCode == 0x55)
                        {
                            //那么相邻通道的低通滤波器宽度同样设置
                            m_usPILPFWidth[byPartnerCh] = Convert.ToUInt16(iLPFWidth);
                            //如果使能是选择开启「低通滤波器的宽度」
                            if (bEnableLPF)
                            {
                                //低通滤波器的使能使得通道根据类型码分类器所选择的通道
                                m_byPILPFEnable[byPartnerCh >> 3] |= Convert.ToByte((0x01 << (byPartnerCh & 0x07)) & 0xFF);
                            }
                            else
                            {
                                m_byPILPFEnable[byPartnerCh >> 3] &= Convert.ToByte((~(0x01 << (byPartnerCh & 0x07))) & 0xFF);
                            }
                        }
                    }
                    if ((iRes = m_UsbIO.PI_SetLPFilterEnable(m_byPILPFEnable)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter low-pass filter enable failure", iRes);
                        m_UsbIO.PI_GetLPFilterEnable(m_byPILPFEnable);
                        bRes = false;
                    }

                    if ((iRes = m_UsbIO.PI_SetLPFilterWidth(m_usPILPFWidth)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter low-pass filter width failure", iRes);
                        m_UsbIO.PI_GetLPFilterWidth(m_usPILPFWidth);
                        bRes = false;
                    }
                }

                if (!bRes)
                {
                    PICtl.RefreshLPF(Convert.ToBoolean((m_byPILPFEnable[PIPage.DataListView.SelectedIndices[0] >> 3]>> (PIPage.DataListView.SelectedIndices[0] & 0x07)) & 0x01), m_usPILPFWidth[PIPage.DataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供计数器触发方式的选择
        /// </summary>
        /// <param name="bSetAll">指示是否所有的通道被设置</param>
        /// <param name="byTrigMode">所设置的触发方式</param>
        private void PISettingCtl_SetTrigModeClick(Boolean bSetAll, byte byTrigMode)
        {
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl PICtl = (ControlComponent.PISettingControl)PIPage.SettingControl;
            Boolean bExecute = true;
            Boolean bRes = true;

            timerRefreshValue.Stop();

            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)
                {
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        m_byPITrigMode[i] = byTrigMode;
                    }
                    if ((iRes = m_UsbIO.PI_SetTriggerMode(m_byPITrigMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter trigger mode failure", iRes);
                        m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
                        bRes = false;
                    }
                }
                else
                {
                    // Here the pairing test uses the selected channel's own type code, not the
                    // partner's. A selected channel with type 0x54, 0x55 or 0x56 copies its
                    // trigger mode to its partner.
                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byPITrigMode[PIPage.DataListView.SelectedIndices[i]] = byTrigMode;
                        //如果选择的类型码为类型一、类型二、类型三
                        if (m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x56 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x54 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x55)
                        {
                            //选择的通道为偶数通道,那么偶数通道的下一个通道为奇数通道，使其触发方式一致
                            if (PIPage.DataListView.SelectedIndices[i] % 2 == 0)
                            {
                                m_byPITrigMode[PIPage.DataListView.SelectedIndices[i] + 1] = byTrigMode;
                            }
                            else//选择的通道为奇数通道,那么奇数通道的前一个通道为偶数通道，使其触发方式一致
                            {
                                m_byPITrigMode[PIPage.DataListView.SelectedIndices[i] - 1] = byTrigMode;
                            }
                        }
                    }
                    //设置触发方式，失败时重新读取
                    if ((iRes = m_UsbIO.PI_SetTriggerMode(m_byPITrigMode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter trigger mode failure", iRes);
                        m_UsbIO.PI_GetTriggerMode(m_byPITrigMode);
                        bRes = false;
                    }
                }

                // After a failure the control shows the first selected channel's mode as re-read
                // from the device.
                if (!bRes)
                {
                    PICtl.RefreshTrigMode(m_byPITrigMode[PIPage.DataListView.SelectedIndices[0]]);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供更改设备类型的可能
        /// </summary>
        /// <param name="bSetAll">指示是否所有的通道被设置</param>
        /// <param name="byTypeCode">所设置的类型码</param>
        private void PISettingCtl_SetTypeClick(bool bSetAll, byte byTypeCode)
        {

            //获取当前选中的TabPage中的页面及其设置控件
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl PICtl = (ControlComponent.PISettingControl)PIPage.SettingControl;
            Boolean bExecute = true;
            Boolean bRes = true;
            timerRefreshValue.Stop();
            //没有获取选择的通道，并且此时没有选择全部类型
            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)//选择全部计数器输入类型码，将输入类型码全部换为byTypeCode
                {
                    for (int i = 0; i < m_byPITotalCh; i++)
                    {
                        m_byPIChTypeCode[i] = byTypeCode;
                    }
                    if ((iRes = m_UsbIO.PI_SetTypeCode(m_byPIChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter type code failure", iRes);
                        m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
                        bRes = false;
                    }
                }
                else//所选择的支持通道度置换为byTypeCode
                {
                    // Pair rule for type codes. Setting 0x54, 0x55 or 0x56 on channel 3 also sets
                    // it on channel 2. Setting any other code on channel 3 while channel 2 holds
                    // one of those three also gives channel 2 the new code, so this edit doesn't
                    // leave half of such a pair behind.
                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] = byTypeCode;

                        //如果byTypeCode为通道类型码1 2 3的其中一个类型
                        if (byTypeCode == 0x56 || byTypeCode == 0x54 || byTypeCode == 0x55)
                        {
                            //如果所选通道为奇数通道
                            if ((PIPage.DataListView.SelectedIndices[i] & 0x01) == 1)
                            {
                                //那么奇数通道的分解项为前一个偶数通道
                                m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i] - 1] = byTypeCode;
                            }
                            else//对于偶数的支持通道来说，下一个奇数通道的通道类型码也成为偶数的类型码
                            {
                                m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i] + 1] = byTypeCode;
                            }
                        }
                        else
                        {
                            byte byPartnerCh;
                            byte byPartnerTypeCode;
                            //判断所选计数器通道的奇偶性
                            if ((PIPage.DataListView.SelectedIndices[i] & 0x01) == 1)
                            {
                                byPartnerCh = Convert.ToByte(PIPage.DataListView.SelectedIndices[i] - 1);
                            }
                            else
                            {
                                byPartnerCh = Convert.ToByte(PIPage.DataListView.SelectedIndices[i] + 1);
                            }

                            // The partner's code is read after the selected channel's entry has
                            // changed. When both partners are selected, the second one processed
                            // sees the first one's new code.
                            byPartnerTypeCode = this.m_byPIChTypeCode[byPartnerCh];
                            //如果相邻通道为类型1 2 3，则一并更改
                            if (byPartnerTypeCode == 0x56 || byPartnerTypeCode == 0x54 || byPartnerTypeCode == 0x55)
                            {
                                m_byPIChTypeCode[byPartnerCh] = byTypeCode;
                            }
                        }
                    }
                    if ((iRes = m_UsbIO.PI_SetTypeCode(m_byPIChTypeCode)) != 0)
                    {
                        //向USB Log中放置一个错误信息，并提供一个错误代码
                        PutMeesageToLog("Set counter type code failure", iRes);
                        m_UsbIO.PI_GetTypeCode(m_byPIChTypeCode);
                        bRes = false;
                    }
                }
                if (!bRes)
                {
                    PICtl.RefreshType(m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[0]]);
                }
                //为输入的所有通道刷新类型码到UI界面中
                string[] szPITypeString = new string[m_byPITotalCh];
                for (int i = 0; i < m_byPITotalCh; i++)
                {
                    szPITypeString[i] = m_TypeCodeStringTable[m_byPIChTypeCode[i]];
                }

                // The type column for all channels is redrawn from the cache after success or
                // failure.
                PIPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_TYPE, szPITypeString);
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 为用户提供计数器通道的隔离设置
        /// </summary>
        /// <param name="bSetAll">显示所有的通道是否被设置</param>
        /// <param name="byChIsolated">指示是否为隔离通道</param>
        private void PISettingCtl_SetChIsolatedFlagClick(Boolean bSetAll, byte byChIsolated)
        {
            //获取当前选中的TabPage中的页面及其设置控件
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            ControlComponent.PISettingControl PICtl = (ControlComponent.PISettingControl)PIPage.SettingControl;
            Boolean bExecute = true;
            Boolean bRes = true;

            timerRefreshValue.Stop();

            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;

                if (bSetAll)//如果选择了全部通道
                {
                    //在此处满足对于隔离/非隔离的条件
                    for (int i = 0; i < m_byPITotalCh + 7 >> 3; i++)
                    {
                        if (byChIsolated == 0)
                        {
                            m_byPIChIsolatedFlag[i] = 0x00;
                        }
                        else
                        {
                            m_byPIChIsolatedFlag[i] = 0xFF;
                        }
                    }
                }
                else//如果不是全部通道
                {
                    // Each selected channel's bit is set or cleared. If that channel's own type
                    // code is 0x54, 0x55 or 0x56, its partner's bit gets the same value.
                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        //根据选择设置或清除隔离标志
                        if (byChIsolated == 0)
                        {
                            m_byPIChIsolatedFlag[PIPage.DataListView.SelectedIndices[i] >> 3] &= Convert.ToByte((~(0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07))) & 0xFF);
                        }
                        else
                        {
                            m_byPIChIsolatedFlag[PIPage.DataListView.SelectedIndices[i] >> 3] |= Convert.ToByte((0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07)) & 0xFF);
                        }
                        //如果选择的类型码为类型码一二三
                        if (m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x56 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x54 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x55)
                        {
                            //并且选择该通道为偶数通道
                            if (PIPage.DataListView.SelectedIndices[i] % 2 == 0)
                            {
                                //那么偶数分解项为下一个奇数通道
                                if (byChIsolated == 0)
                                {
                                    m_byPIChIsolatedFlag[(PIPage.DataListView.SelectedIndices[i] + 1) >> 3] &= Convert.ToByte((~(0x01 << ((PIPage.DataListView.SelectedIndices[i] + 1) & 0x07))) & 0xFF);
                                }
                                else
                                {
                                    m_byPIChIsolatedFlag[(PIPage.DataListView.SelectedIndices[i] + 1) >> 3] |= Convert.ToByte((0x01 << ((PIPage.DataListView.SelectedIndices[i] + 1) & 0x07)) & 0xFF);
                                }
                            }
                            else//奇数通道
                            {
                                //分解项为前一个偶数通道
                                if (byChIsolated == 0)
                                {
                                    m_byPIChIsolatedFlag[(PIPage.DataListView.SelectedIndices[i] - 1) >> 3] &= Convert.ToByte((~(0x01 << ((PIPage.DataListView.SelectedIndices[i] - 1) & 0x07))) & 0xFF);
                                }
                                else
                                {
                                    m_byPIChIsolatedFlag[(PIPage.DataListView.SelectedIndices[i] - 1) >> 3] |= Convert.ToByte((0x01 << ((PIPage.DataListView.SelectedIndices[i] - 1) & 0x07)) & 0xFF);
                                }
                            }
                        }
                    }
                }
                // One write covers both branches. After a failure the flags are re-read and the
                // combo reset from them.
                if ((iRes = m_UsbIO.PI_SetChIsolatedFlag(m_byPIChIsolatedFlag)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Set counter channel isolated flag failure", iRes);
                    m_UsbIO.PI_GetChIsolatedFlag(m_byPIChIsolatedFlag);
                    bRes = false;
                }
                if (!bRes)
                {
                    // Takes the first selected channel's flag from the re-read mask to reset the
                    // isolation combo.
                    byte byChIso = (byte)((m_byPIChIsolatedFlag[PIPage.DataListView.SelectedIndices[0] >> 3] >> (PIPage.DataListView.SelectedIndices[0] & 0x07)) & 0x01);
                    PICtl.RefreshChIsolatedFlag(byChIso);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 用于清除计数器通道状态
        /// </summary>
        /// <param name="bSetAll">指示是否所有的通道被设置</param>
        private void PISettingCtl_ClearChStatusClick(Boolean bSetAll)
        {
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }
            
            if (bExecute)
            {
                int iRes;
                // The clear mask has one bit per counter, so 10 counters need 2 bytes.
                byte[] ChMaskFlag = new byte[(m_byPITotalCh + 7) >> 3];
                if (bSetAll)
                {
                    // Full bytes are filled first, then the leftover bits: 10 counters give 0xFF
                    // in byte 0 and bits 0 and 1, or 0x03, in byte 1. When the count is a multiple
                    // of 8 the second loop runs zero times, so it never indexes past the array.
                    for (int i = 0; i < (m_byPITotalCh >> 3); i++)
                    {
                        ChMaskFlag[i] = 0xFF;
                    }
                    for (int i = 0; i < m_byPITotalCh % 8; i++)
                    {
                        ChMaskFlag[m_byPITotalCh >> 3] |= Convert.ToByte(0x01 << i);
                    }
                }
                else
                {
                    Array.Clear(ChMaskFlag, 0, ChMaskFlag.Length);

                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        // A selected counter adds its own bit, plus its partner's bit when its own
                        // type code is 0x54, 0x55 or 0x56. Clearing counter 4 then also clears 5.
                        ChMaskFlag[PIPage.DataListView.SelectedIndices[i] >> 3] |= Convert.ToByte(0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07));
                        if (m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x56 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x54 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x55)
                        {
                            if (PIPage.DataListView.SelectedIndices[i] % 2 == 0)
                            {
                                ChMaskFlag[(PIPage.DataListView.SelectedIndices[i] + 1) >> 3] |= Convert.ToByte(0x01 << ((PIPage.DataListView.SelectedIndices[i] + 1) % 8));
                            }
                            else
                            {
                                ChMaskFlag[(PIPage.DataListView.SelectedIndices[i] - 1) >> 3] |= Convert.ToByte(0x01 << ((PIPage.DataListView.SelectedIndices[i] - 1) % 8));
                            }
                        }
                    }
                }
                // Status is cleared in a single device call. Nothing is cached for it, so nothing
                // is re-read; new status shows on the next refresh.
                if ((iRes = m_UsbIO.PI_ClearChStatus(ChMaskFlag)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Clear channel status failure", iRes);
                }
            }

            timerRefreshValue.Start();
        }

        /// <summary>
        /// 用来清除计数器通道的计数值
        /// </summary>
        /// <param name="bSetAll"></param>
        private void PISettingCtl_ClearChCountClick(Boolean bSetAll)
        {
            ControlComponent.DeviceIOPage PIPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            Boolean bExecute = true;

            timerRefreshValue.Stop();

            if (PIPage.DataListView.SelectedIndices.Count == 0 && !bSetAll)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Please select channel on the left side.",
                    "Information",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                bExecute = false;
            }

            if (bExecute)
            {
                int iRes;
                // Built exactly like the status clear mask, partner bits included, but sent to
                // PI_ClearChCount.
                byte[] ChMaskFlag = new byte[(m_byPITotalCh + 7) >> 3];
                if (bSetAll)
                {
                    for (int i = 0; i < (m_byPITotalCh >> 3); i++)
                    {
                        ChMaskFlag[i] = 0xFF;
                    }
                    for (int i = 0; i < m_byPITotalCh % 8; i++)
                    {
                        ChMaskFlag[m_byPITotalCh >> 3] |= Convert.ToByte(0x01 << i);
                    }
                }
                else
                {
                    Array.Clear(ChMaskFlag, 0, ChMaskFlag.Length);
                    for (int i = 0; i < PIPage.DataListView.SelectedIndices.Count; i++)
                    {
                        ChMaskFlag[PIPage.DataListView.SelectedIndices[i] >> 3] |= Convert.ToByte(0x01 << (PIPage.DataListView.SelectedIndices[i] & 0x07));
                        if (m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x56 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x54 || m_byPIChTypeCode[PIPage.DataListView.SelectedIndices[i]] == 0x55)
                        {
                            if (PIPage.DataListView.SelectedIndices[i] % 2 == 0)
                            {
                                ChMaskFlag[(PIPage.DataListView.SelectedIndices[i] + 1) >> 3] |= Convert.ToByte(0x01 << ((PIPage.DataListView.SelectedIndices[i] + 1) % 8));
                            }
                            else
                            {
                                ChMaskFlag[(PIPage.DataListView.SelectedIndices[i] - 1) >> 3] |= Convert.ToByte(0x01 << ((PIPage.DataListView.SelectedIndices[i] - 1) % 8));
                            }
                        }
                    }
                }
                if ((iRes = m_UsbIO.PI_ClearChCount(ChMaskFlag)) != 0)
                {
                    //向USB Log中放置一个错误信息，并提供一个错误代码
                    PutMeesageToLog("Clear channel counter failure", iRes);
                }
            }

            timerRefreshValue.Start();
        }
        #endregion

        /// <summary>
        /// 用来将log错误信息写到文档中
        /// </summary>
        /// <param name="msg">错误信息</param>
        private void Log(string msg)
        {
            // The file name is relative to the process's current directory, and append mode
            // creates the file if needed. The writer is opened and closed on each call, so the
            // line is on disk when the call returns. A file-system exception reaches the caller.
            StreamWriter sw = new System.IO.StreamWriter("USBIO_log.txt", true, Encoding.Default);
            sw.WriteLine("[Utility] Log ==> " + msg);
            sw.Close();
        }

        #region Pulse Output Module

        private void InitialPOPage()
        {

        }
        #endregion

        /// <summary>
        /// 改变“I/O选择的通道信息”的数值
        /// </summary>
        private void IOPage_LvChInfo_SelectedIndexChanged(int idxSel)
        {
            // Any exception from the casts or the array lookups below is shown to the user instead
            // of escaping the list's event.
            try
            {
                //如果所控制的事件源类型不可以转化为DeviceIOPage所描述的类型时，返回为空
                if (tabControl.SelectedTab.Controls[0].GetType() != typeof(ControlComponent.DeviceIOPage))
                {
                    // The Data Log tab holds a DataLogPage, so selection events there are ignored.
                    return;
                }

                //获取指定的TabPage
                ControlComponent.DeviceIOPage IOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

                // DI and DO pages have no per-channel settings to redraw on selection.
                if (tabControl.SelectedTab.Name == DO_PAGE || tabControl.SelectedTab.Name == DI_PAGE)
                {
                }
                else if (tabControl.SelectedTab.Name == AO_PAGE)
                {
                    // idxSel indexes the per-channel AO caches. The packed enable and safety masks
                    // are read at byte idxSel >> 3, bit idxSel & 7.
                    ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)IOPage.IOControl;
                    ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)IOPage.SettingControl;
                    //刷新所选通道的AO类型码
                    AOSettingCtl.RefreshType(m_byAOChTypeCode[idxSel]);
                    AOSettingCtl.RefreshChEnable(((m_byAOChEnable[idxSel >> 3] >> (Convert.ToByte(idxSel & 0x07))) & 1) > 0);
                    AOCtl.AOControl_UserControlEnable(m_byAOChEnable[0]);
                    AOSettingCtl.RefreshPowerOnMode(m_byAOPwrOnMode[idxSel]);
                    AOSettingCtl.RefreshSafetyMode((byte)((m_byAOSafetyMode[idxSel >> 3] >> (idxSel & 0x07)) & 1));
                    AOSettingCtl.RefreshPowerOnValue(m_fAOPwrOnValue[idxSel]);
                    AOSettingCtl.RefreshSafetyValue(m_fAOSafetyValue[idxSel]);
                    AOSettingCtl.RefreshSlewRate(m_byAOSlewRate[idxSel]);
                   
                    // The full selection is copied into an int array for RefreshChSelectString, so
                    // the setting control can show which channels are selected.
                    int[] SelectedIndices = new int[AOCtl.AODataListView.SelectedIndices.Count];

                    for (int i = 0; i < AOCtl.AODataListView.SelectedIndices.Count; i++)
                    {
                        SelectedIndices[i] = AOCtl.AODataListView.SelectedIndices[i];       
                    }

                    AOSettingCtl.RefreshChSelectString(SelectedIndices);

                }
                else if (tabControl.SelectedTab.Name == AI_PAGE)
                {
                    ControlComponent.AISettingControl AICtrl = (ControlComponent.AISettingControl)IOPage.SettingControl;
                    AICtrl.RefreshType(m_byAIChTypeCode[idxSel]);
                    AICtrl.RefreshChEnable(((m_byAIChEnable[idxSel >> 3] >> (Convert.ToByte(idxSel & 0x07))) & 1) > 0);

                    // For 0x40B the channel CJC switch is always shown as on, with that channel's
                    // cached offset. The sample-rate array is reallocated and re-read from the
                    // device on every selection.
                    if (m_usUsbDeviceID == 0x40B)
                    {      //USB-2043：如果选择了一个通道，它的CJC开关应一直为开
                        AICtrl.RefreshChCJCEnable(true, m_fAIChOffset[idxSel]);
                        //USB-2043
                        m_UsbIO.GetAITotal(out m_byAITotalCh);
                        m_dwSampleRate = new uint[m_byAITotalCh];
                        m_UsbIO.AI_GetChSampleRate(m_dwSampleRate);
                    }
                    int[] SelectedIndices = new int[IOPage.DataListView.SelectedIndices.Count];

                    for (int i = 0; i < IOPage.DataListView.SelectedIndices.Count; i++)
                    {
                        SelectedIndices[i] = IOPage.DataListView.SelectedIndices[i];
                    }
                    AICtrl.RefreshChSelectString(SelectedIndices);

                    // XB-310
                    if (m_usUsbDeviceID == 0x1000)
                    {
                        // For 0x1000 the type and alarm controls are redrawn from the cached
                        // masks, unpacked to one byte per channel.
                        byte[] byTempHiEnable = new byte[m_byAITotalCh];
                        byte[] byTempHiMode = new byte[m_byAITotalCh];
                        byte[] byTempLoEnable = new byte[m_byAITotalCh];
                        byte[] byTempLoMode = new byte[m_byAITotalCh];

                        toBinary(m_byHiAlarmEnable, m_byAITotalCh, byTempHiEnable);
                        toBinary(m_byHiAlarmMode, m_byAITotalCh, byTempHiMode);
                        toBinary(m_byLoAlarmEnable, m_byAITotalCh, byTempLoEnable);
                        toBinary(m_byLoAlarmMode, m_byAITotalCh, byTempLoMode);


                        AICtrl.RefreshTypeAlarm(m_byAIChTypeCode, byTempHiEnable, byTempLoEnable, byTempHiMode, byTempLoMode, m_fHiAlarmLimit, m_fLoAlarmLimit);
                    }
                    else
                    {
                        // Other IDs show the cached sample rates.
                        AICtrl.RefreshChSampleRate(m_dwSampleRate);
                    }
                }
                else if (tabControl.SelectedTab.Name == PO_PAGE)
                {
                }
                else if (tabControl.SelectedTab.Name == PI_PAGE)
                {
                    ControlComponent.PISettingControl PISettingCtl = (ControlComponent.PISettingControl)IOPage.SettingControl;
                    // Low-pass enable and the isolation flag are single bits from the packed
                    // masks; channel 9 reads bit 1 of byte 1.
                    Boolean bLPF = (m_byPILPFEnable[idxSel >> 3] >> (idxSel & 0x07) & 0x01) > 0;
                    byte byChIso = (byte)((m_byPIChIsolatedFlag[idxSel >> 3] >> (idxSel & 0x07)) & 0x01);
                    PISettingCtl.RefreshType(m_byPIChTypeCode[idxSel]);
                    PISettingCtl.RefreshTrigMode(m_byPITrigMode[idxSel]);
                    PISettingCtl.RefreshChIsolatedFlag(byChIso);
                    PISettingCtl.RefreshLPF(bLPF, m_usPILPFWidth[idxSel]);

                    int[] SelectedIndices = new int[IOPage.DataListView.SelectedIndices.Count];

                    for (int i = 0; i < IOPage.DataListView.SelectedIndices.Count; i++)
                    {
                        SelectedIndices[i] = IOPage.DataListView.SelectedIndices[i];
                    }

                    PISettingCtl.RefreshChSelectString(SelectedIndices);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This function is called when an error occur.
        /// </summary>
        /// <param name="i_szLog">Error message.</param>
        /// <param name="i_iErrCode">Error code.</param>
        private void PutMeesageToLog(string i_szLog, int i_iErrCode)
        {
            // Each entry reads 'time : message [code]'. Selecting the new last item scrolls the
            // list so the latest failure is visible.
            lbLog.Items.Add(DateTime.Now.ToString() + " : " + i_szLog + " [" + i_iErrCode.ToString() + "]");
            lbLog.SelectedIndex = lbLog.Items.Count - 1;
        }

        #region Device Init

        /// <summary>
        /// 调用刷新配置函数然后使用初始化功能使用刷新的配置
        /// </summary>
        private void RefreshConfigration()
        {
            // The support mask decides which tabs exist. Each Refresh…Conf runs before its
            // Initial…Page, because the page is built from the channel counts and settings that
            // call caches. The order of the checks fixes the tab order: DO, DI, AO, AI, PO, then
            // PI followed by Data Log.
            int iRtn;

            //获取支持的模块类型,了解有多少数字量输入、数字量输出、模拟量输入、模拟量输出、计数器输入、计数器输出
            if ((iRtn = m_UsbIO.GetSupportIOMask(out m_bySupportIOMask)) == 0)
            {
                //用于判断使能是“数字量输出”
                if (ICPDAS_USBIO.SUPPORT_DO(m_bySupportIOMask)) { RefreshDOConf(); InitialDOPage(); }

                //用于判断使能是“数字量输入”
                if (ICPDAS_USBIO.SUPPORT_DI(m_bySupportIOMask)) { RefreshDIConf(); InitialDIPage(); }

                //用于判断使能是“模拟量输出”   
                if (ICPDAS_USBIO.SUPPORT_AO(m_bySupportIOMask)) { RefreshAOConf(); InitialAOPage(); }

                //用于判断使能是“模拟量输入”
                if (ICPDAS_USBIO.SUPPORT_AI(m_bySupportIOMask)) { RefreshAIConf(); InitialAIPage(); }

                //用于判断使能是“计数器输出”
                if (ICPDAS_USBIO.SUPPORT_PO(m_bySupportIOMask)) { InitialPOPage(); }

                //用于判断使能是“计数器输入”
                if (ICPDAS_USBIO.SUPPORT_PI(m_bySupportIOMask)) { RefreshPIConf(); InitialPIPage(); }
            }
            else
            {
                // If the mask can't be read, only the Information tab exists.
                this.PutMeesageToLog("GetSupportIOMask failure", iRtn);
            }
        }

        /// <summary>
        /// 刷新在Form上的信息
        /// </summary>
        private void RefreshFirstPage()
        {
            // IDs whose offset from 0x400 is below 100 are titled from the offset itself. For
            // 0x41A the offset is 26, formatted 'D3' as '026' after the fixed prefix. IDs below
            // 0x400 also land here, since the difference is negative.
            if (m_usUsbDeviceID - 0x400 < 100)
            {
                this.Text = "USB-2" + (m_usUsbDeviceID - 0x400).ToString("D3") + " (Board: " + m_byUsbBoardID.ToString() + ")";
            }
            else
            {
                // IDs from 0x1000 to 0x17FF are titled by the switch. An ID in that range without
                // a case gets an empty title.
                if (m_usUsbDeviceID >= 0x1000 && m_usUsbDeviceID < 0x1800)
                {
                    string devTypeDesc = string.Empty;

                    switch (m_usUsbDeviceID)
                    {
                        // For 0x1000 the appended digit is 0x1000 − 0x1000 = 0.
                        case 0x1000: devTypeDesc = "XB-31" + (m_usUsbDeviceID - 0x1000).ToString("D1") + " (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1045: devTypeDesc = "USB-2245 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1051: devTypeDesc = "USB-2251 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1055: devTypeDesc = "USB-2255 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1060: devTypeDesc = "USB-2260 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1064: devTypeDesc = "USB-2264 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1068: devTypeDesc = "USB-2268 (Board: " + m_byUsbBoardID.ToString() + ")"; break;

                        case 0x1145: devTypeDesc = "USB-2245-32 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1151: devTypeDesc = "USB-2251-32 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1251: devTypeDesc = "USB-2251-64 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1155: devTypeDesc = "USB-2255-32 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1164: devTypeDesc = "USB-2264-16 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1168: devTypeDesc = "USB-2268-18 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1255: devTypeDesc = "USB-2255-64 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                        case 0x1245: devTypeDesc = "USB-2245-64 (Board: " + m_byUsbBoardID.ToString() + ")"; break;
                    }
                    this.Text = devTypeDesc;
                }
                else
                {
                    // Remaining IDs index the name table at ID − 0x400 − 100. 0x464 maps to index
                    // 0, and 0x4C8, offset 200, to index 100.
                    this.Text = ICPDAS_MouduleString.szMoudleName_Bigger[m_usUsbDeviceID - 0x400 - 100] + " (Board: " + m_byUsbBoardID.ToString() + ")";
                }
            }

            // The Information tab shows the same text as the window title.
            deviceInfoPage.SetDeviceName(this.Text);

            ushort usValue;
            m_UsbIO.GetFwVer(out usValue);
            //判断条件for the  firmware version
            if (m_usUsbDeviceID >= 0x1000 && m_usUsbDeviceID < 0x1800)
            {
                // The firmware version gets a dot before its last two digits. For IDs 0x1000 to
                // 0x17FF it is written in hex, so 0x123 shows as '1.23'. For other IDs it is
                // written in decimal, so 105 shows as '1.05'.
                deviceInfoPage.SetFwVer(usValue.ToString("X3").Insert(usValue.ToString("X3").Length - 2, "."));    
            }
            else
            {
                deviceInfoPage.SetFwVer(usValue.ToString("D3").Insert(usValue.ToString("D3").Length - 2, "."));    
            }
            
            deviceInfoPage.SetUserDefinedBoardID(m_byUsbBoardID);
            // Board IDs above 0x0F enable the user-defined board ID field on the Information tab
            // through EnableUserDefinedBoardID.
            if (m_byUsbBoardID > 0x0F)
            {
                deviceInfoPage.EnableUserDefinedBoardID();
            }

            byte[] byNickName;
            m_UsbIO.GetDeviceNickName(out byNickName);
            // The nickname bytes are decoded as ASCII. Zero bytes in the buffer stay in the string
            // as NUL characters.
            string DeviceName = System.Text.Encoding.ASCII.GetString(byNickName);
            deviceInfoPage.SetDeviceDesc(DeviceName);
            uint uiSoftWDTTimeout;
            m_UsbIO.GetSoftWDTTimeout(out uiSoftWDTTimeout);
            deviceInfoPage.SetSoftWDTTimeout(uiSoftWDTTimeout);
        }

        /// <summary>
        /// Success only shows a power-cycle notice. The window keeps its board ID, title and open
        /// device.
        /// </summary>
        private void deviceInfoPage_SetUserDefinedBoardIDClick(byte byUserDefinedID)
        {
            int iRes;
            if ((iRes = m_UsbIO.SetUserDefinedBoardID(byUserDefinedID)) != 0)
            {
                PutMeesageToLog("SetUserDefinedBoardID failure", iRes);
                return;
            }
            else
            {
                MessageBox.Show("Please power cycle the module to take effect.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Uses the same timeout of 1000 as Load, set before the reset and again after it, whatever
        /// the reset returns.
        /// </summary>
        private void deviceInfoPage_LoadDefaultClick()
        {
            m_UsbIO.SetCommTimeout(1000);
            int iRes;
            if ((iRes = m_UsbIO.LoadDefault()) != 0)
            {
                PutMeesageToLog("LoadDefault failure", iRes);
            }
            else
            {
                MessageBox.Show("Please power cycle the module to take effect.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            m_UsbIO.SetCommTimeout(1000);
        }

        /// <summary>
        /// Only failures are reported. The Information tab keeps the text the user entered.
        /// </summary>
        private void deviceInfoPage_SetDescriptionClick(string szDescription)
        {
            int iRes;
            if ((iRes = m_UsbIO.SetDeviceNickName(szDescription)) != 0)
            {
                PutMeesageToLog("SetDeviceDescription failure", iRes);
            }
        }
        #endregion

        #region Refresh Value Function

        /// <summary>
        /// "RefreshValue"刷新设备支持通道的当前数据
        /// </summary>
        private void RefreshValue()
        {
            // Called from timerRefreshValue_Tick. The cast needs the selected tab to hold a
            // DeviceIOPage; the tab-change handler keeps that true by turning the timer off on
            // other tabs.
            int iRes;
            ControlComponent.DeviceIOPage IOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

            //根据当前选项卡的标签刷新数据
            switch (tabControl.TabPages[tabControl.SelectedIndex].Tag.ToString())
            {
                // The switch keys on the tab's Tag. DO states are not polled here; they are read
                // through DIOCtl_ReadBack.
                case DO_PAGE:
                    break;
                case DI_PAGE:
                    {
                        Boolean bIsOK = true;

                        #region DI
                        // Counters are one uint per channel, and input states are bit-packed.
                        uint[] dwCnt = new uint[m_byDITotalCh];
                        byte[] byDIVal = new byte[(m_byDITotalCh + 7) >> 3];

                        //用于读取USB设备上的指定数值
                        if ((iRes = m_UsbIO.DI_ReadValue(byDIVal)) != 0)
                        {
                            //向USB Log中放置一个错误信息，并提供一个错误代码
                            this.PutMeesageToLog("Get DI value failure.", iRes);
                            bIsOK = false;
                        }

                        //用于读取USB设备上的计数值
                        if ((iRes = m_UsbIO.DI_ReadCounterValue(dwCnt)) != 0)
                        {
                            //设备的错误信息
                            this.PutMeesageToLog("Get DI counter value failure.", iRes);
                            bIsOK = false;
                        }

                        // If either read failed, nothing on the page is updated this tick.
                        if (!bIsOK)
                        {
                            break;
                        }

                        //获取DIOControl的对象，用它显示“DI”的值
                        ControlComponent.DIOControl DIOCtl = (ControlComponent.DIOControl)IOPage.IOControl;

                        string[] szStringVal = new string[m_byDITotalCh];
                        string[] szStringCnt = new string[m_byDITotalCh];

                        for (int i = 0; i < m_byDITotalCh; i++)
                        {
                            // Channel i is 'True' when bit i & 7 of byte i >> 3 is 1; with byte 0
                            // equal to 0x05, channels 0 and 2 are 'True'.
                            szStringVal[i] = (((byDIVal[i >> 3]) >> (i & 0x07)) & 0x01) == 1 ? "True" : "False";
                            szStringCnt[i] = dwCnt[i].ToString();
                        }

                        //向DIOControl 中的DataListView 赋值 
                        DIOCtl.UpdateDataListView.Invoke(ControlComponent.DIOControl.IDX_COLUMN_DIVALUE, szStringVal);
                        DIOCtl.UpdateDataListView.Invoke(ControlComponent.DIOControl.IDX_COLUMN_DI_COUNT, szStringCnt);

                        //调用DIOCtl中的RefreshDIOVal 方法，刷新DI的值
                        DIOCtl.RefreshDIOVal(byDIVal);
                        #endregion
                        break;
                    }
                case AO_PAGE:
                    {
                        // Expected and current AO values are read and shown independently, so one
                        // failing doesn't stop the other.
                        float[] fExpValue = new float[m_byAOTotalCh];
                        float[] fCurValue = new float[m_byAOTotalCh];

                        ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)IOPage.IOControl;

                        //用于读取USB设备上的指定数值(AO的期望)
                        if ((iRes = m_UsbIO.AO_ReadExpValue(fExpValue)) == 0)
                        {
                            string[] szAOValue = new string[m_byAOTotalCh];

                            for (int i = 0; i < m_byAOTotalCh; i++)
                            {
                                // Channels whose cached enable bit is clear show '*****' instead
                                // of a reading.
                                if ((((m_byAOChEnable[i >> 3] >> (i % 8)) & 0x01) == 1))
                                {
                                    szAOValue[i] = fExpValue[i].ToString("0.000");
                                }
                                else
                                {
                                    szAOValue[i] = "*****";
                                }
                            }
                            AOCtl.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_EXP_VALUE, szAOValue);
                            AOCtl.AOControl_RefreshExpValue(fExpValue);
                        }
                        else
                        {
                            //向USB Log中放置一个错误信息，并提供一个错误代码
                            this.PutMeesageToLog("Get AO expect value failure.", iRes);
                        }

                        //读取USB设备指定通道的数据(AO的现状)
                        if ((iRes = m_UsbIO.AO_ReadCurValue(fCurValue)) == 0)
                        {
                            string[] szAOValue = new string[m_byAOTotalCh];
                            for (int i = 0; i < m_byAOTotalCh; i++)
                            {
                                if ((((m_byAOChEnable[i >> 3] >> (i % 8)) & 0x01) == 1))
                                {
                                    szAOValue[i] = fCurValue[i].ToString("0.000");
                                }
                                else
                                {
                                    szAOValue[i] = "*****";
                                }
                            }
                            AOCtl.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_CUR_VALUE, szAOValue);
                            AOCtl.AOControl_RefreshCurValue(fCurValue);
                        }
                        else
                        {
                            //向USB Log中放置一个错误信息，并提供一个错误代码
                            this.PutMeesageToLog("Get AO current value failure.", iRes);
                        }

                        break;
                    }
                case AI_PAGE:
                    {
                        byte[] byCHState = new byte[m_byAITotalCh];
                        // IsShowHex selects the raw-integer overload of AI_ReadValue and hex text
                        // such as '0x1F4'. Otherwise floats are shown with four decimals.
                        if (IOPage.IsShowHex)
                        {
                            UInt32[] dwValue = new UInt32[m_byAITotalCh];
                            //从USB设备指定的通道读取数据值（AI的HEX）
                            if ((iRes = m_UsbIO.AI_ReadValue(dwValue, byCHState)) == 0)
                            {
                                string[] szValue = new string[m_byAITotalCh];
                                string[] szErrMsgString = new string[m_byAITotalCh];
                                for (int i = 0; i < m_byAITotalCh; i++)
                                {
                                    // The status text is the ChannelStatus member name for each
                                    // state byte. A byte that matches no member prints as its
                                    // number.
                                    szErrMsgString[i] = Convert.ToString((ICPDAS.ICPDAS_USBIO.ChannelStatus)byCHState[i]);
                                    if ((((m_byAIChEnable[i >> 3] >> (i % 8)) & 0x01) == 1))
                                    {
                                        szValue[i] = "0x" + dwValue[i].ToString("X");
                                    }
                                    else
                                    {
                                        szValue[i] = "*****";
                                    }
                                }
                                IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, szValue);
                                IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS, szErrMsgString);
                            }
                            else
                            {
                                // 向USB Log中放置一个错误信息，并提供一个错误代码
                                this.PutMeesageToLog("Get AI value failure.", iRes);
                            }
                        }
                        else
                        {
                            float[] fValue = new float[m_byAITotalCh];
                            if ((iRes = m_UsbIO.AI_ReadValue(fValue, byCHState)) == 0)
                            {
                                string[] szValue = new string[m_byAITotalCh];
                                string[] szErrMsgString = new string[m_byAITotalCh];
                                for (int i = 0; i < m_byAITotalCh; i++)
                                {
                                    szErrMsgString[i] = Convert.ToString((ICPDAS.ICPDAS_USBIO.ChannelStatus)byCHState[i]);
                                    if ((((m_byAIChEnable[i >> 3] >> (i % 8)) & 0x01) == 1))
                                    {
                                        szValue[i] = fValue[i].ToString("0.0000");
                                    }
                                    else
                                    {
                                        szValue[i] = "*****";
                                    }
                                }
                                IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, szValue);
                                IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS, szErrMsgString);
                            }
                            else
                            {
                                // 向USB Log中放置一个错误信息，并提供一个错误代码
                                this.PutMeesageToLog("Get AI value failure.", iRes);
                            }
                        }

                        //满足设备ID的条件为XB-310
                        if (m_usUsbDeviceID == 0x1000)
                        {
                            // 0x1000 also polls alarm status: one byte each for high and low, bit
                            // n for channel n, unpacked before display.
                            byte byTempHiAlarmStatus = 0x00;
                            byte byTempLoAlarmStatus = 0x00;

                            if ((iRes = m_UsbIO.AI_GetAlarmStatus(out byTempHiAlarmStatus, out byTempLoAlarmStatus)) == 0)
                            {
                                byte[] byTempHi = new byte[m_byAITotalCh];
                                byte[] byTempLo = new byte[m_byAITotalCh];
                                toBinary(byTempHiAlarmStatus, m_byAITotalCh, byTempHi);
                                toBinary(byTempLoAlarmStatus, m_byAITotalCh, byTempLo);
                                ControlComponent.AISettingControl AISettingCtl = (ControlComponent.AISettingControl)IOPage.SettingControl;
                                AISettingCtl.RefreshAlarmStatus(byTempHi, byTempLo);
                            }
                            else
                            {
                                //向USB Log中放置一个错误信息，并提供一个错误代码
                                this.PutMeesageToLog("Get AI value failure.", iRes);
                            }

                        }
                        break;
                    }
                case PI_PAGE:
                    {
                        uint[] dwPICounter = new uint[m_byPITotalCh];
                        byte[] byCHState = new byte[m_byPITotalCh];

                        if ((iRes = m_UsbIO.PI_ReadValue(dwPICounter, byCHState)) == 0)
                        {
                            string[] szValue = new string[m_byPITotalCh];
                            string[] szErrMsgString = new string[m_byPITotalCh];

                            for (int i = 0; i < m_byPITotalCh; i++)
                            {
                                szErrMsgString[i] = Convert.ToString((ICPDAS.ICPDAS_USBIO.ChannelStatus)byCHState[i]);

                                if (IOPage.IsShowHex)
                                {
                                    // Hex uses 'X02', at least two digits, so 10 shows as '0A'.
                                    szValue[i] = dwPICounter[i].ToString("X02");
                                }
                                else
                                {
                                    // For type code 0x51 the 32 raw bits are reinterpreted as an
                                    // IEEE float, so 0x3F800000 shows as '1.0000'. Other types
                                    // show the integer count.
                                    if (m_byPIChTypeCode[i] == 0x51)
                                    {
                                        szValue[i] = BitConverter.ToSingle(BitConverter.GetBytes(dwPICounter[i]), 0).ToString("0.0000");
                                    }
                                    else
                                    {
                                        szValue[i] = dwPICounter[i].ToString();
                                    }
                                }
                            }
                            // 更新数据列表中的数值和状态
                            IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_VALUE, szValue);
                            IOPage.UpdateDataListView.Invoke(ControlComponent.DeviceIOPage.IDX_COLUMN_CH_STATUS, szErrMsgString);
                        }
                        else
                        {
                            // 向USB Log中放置一个错误信息，并提供一个错误代码
                            this.PutMeesageToLog("Get PI value failure.", iRes);
                        }
                        break;
                    }
            }

            // Column widths are refitted after every tick, even when a read failed.
            IOPage.AdjustListViewColumns();
        }

        /// <summary>
        /// The timer is stopped during the refresh and started after it, so the next interval
        /// counts from the end of this refresh rather than from the previous tick.
        /// </summary>
        private void timerRefreshValue_Tick(object sender, EventArgs e)
        {
            timerRefreshValue.Stop();
            RefreshValue();
            timerRefreshValue.Start();
        }
        #endregion

        /// <summary>
        /// 选项卡切换时刷新所选页面的设置，并启用或停止定时刷新
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //如果标签的选择为第一个
            if (tabControl.SelectedIndex == 0)
            {
                // Index 0 is the Information tab, which has no polled values.
                timerRefreshValue.Enabled = false;
                timerRefreshCJCValue.Enabled = false;
            }
            else    //选择的为剩余的页面
            {
                // Tabs are matched by Text here. The TabPage constructor set Text to the same
                // constant that Name and Tag hold.
                string sTabName = tabControl.TabPages[tabControl.SelectedIndex].Text;

                //该控件的所有特性和方法 是否为 DeviceIOPage类型
                if (tabControl.SelectedTab.Controls[0].GetType() == typeof(ControlComponent.DeviceIOPage))
                {
                    //创建一个DeviceIOPage的对象，使用它展示非第一页上的数据
                    ControlComponent.DeviceIOPage IOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];

                    //如果没有选择通道且列表中有通道，则选择第一个通道
                    if (IOPage.DataListView.SelectedIndices.Count == 0 && IOPage.DataListView.Items.Count != 0)
                    {
                        // Selecting the first channel when none is selected gives the setting
                        // handlers a SelectedIndices[0] to read.
                        IOPage.DataListView.Items[0].Selected = true;
                    }
                   
                    if (sTabName == DI_PAGE)
                    {
                        ControlComponent.DISettingControl DISettingCtl = (ControlComponent.DISettingControl)IOPage.SettingControl;
                        // DI settings, and DO settings below, are re-read from the device on every
                        // visit, so the controls show current device values rather than those
                        // cached when the tab was built.
                        RefreshDIConf();
                        DISettingCtl.RefreshSetting(m_byDITotalCh, m_wDigitalFilterWidth, m_dwDigitalValueInverse, m_dwCounterEdgeTrigger);
                    }
                    else if (sTabName == DO_PAGE)
                    {
                        ControlComponent.DOSettingControl DOSettingCtl = (ControlComponent.DOSettingControl)IOPage.SettingControl;

                        RefreshDOConf();
                        DOSettingCtl.RefreshSetting(m_byDOTotalCh, m_byDOPwrOnEnable, m_byDOSafetyEnable, m_byDOSafetyValue, m_dwDOOutputInverse);
                        // DO output states are read once on entry; RefreshValue doesn't poll them.
                        DIOCtl_ReadBack();
                    }
                    else if (sTabName == AI_PAGE)
                    {
                        ControlComponent.AISettingControl AISettingCtl = (ControlComponent.AISettingControl)IOPage.SettingControl;
                        // AI settings are not re-read here. Each ID's controls are redrawn from
                        // the values cached at start or after the last change.
                        if (m_usUsbDeviceID == 0x41A)
                        {
                            AISettingCtl.RefreshChSampleRate(m_dwSampleRate);
                        }
                        else if(m_usUsbDeviceID == 0x1000)
                        {
                            byte[] byTempHiEnable = new byte[m_byAITotalCh];
                            toBinary(m_byHiAlarmEnable, m_byAITotalCh, byTempHiEnable);
                            byte[] byTempLoEnable = new byte[m_byAITotalCh];
                            toBinary(m_byLoAlarmEnable, m_byAITotalCh, byTempLoEnable);
                            byte[] byTempHiMode = new byte[m_byAITotalCh];
                            toBinary(m_byHiAlarmMode, m_byAITotalCh, byTempHiMode);
                            byte[] byTempLoMode = new byte[m_byAITotalCh];
                            toBinary(m_byLoAlarmMode, m_byAITotalCh, byTempLoMode);
                            AISettingCtl.RefreshTypeAlarm(m_byAIChTypeCode, byTempHiEnable, byTempLoEnable, byTempHiMode, byTempLoMode, m_fHiAlarmLimit, m_fLoAlarmLimit);
                        }
                        else if(m_usUsbDeviceID == 0x40B)
                        {
                            AISettingCtl.RefreshFilterRejection(m_byAIFilterRejection);
                            AISettingCtl.RefreshWireDetection(m_byAIWireDetection);
                        }
                    }
                    else if (sTabName == AO_PAGE)
                    {
                        ControlComponent.AOControl AOCtl = (ControlComponent.AOControl)IOPage.IOControl;

                        //如果选择的通道是为0，而且“Analog Output”中的“Page”包含数值
                        if (AOCtl.AODataListView.SelectedIndices.Count == 0 && AOCtl.AODataListView.Items.Count != 0)
                        {

                            // The AO list belongs to AOControl and is separate from the page's
                            // DataListView handled above, so it gets the same first-channel
                            // default.
                            AOCtl.AODataListView.Items[0].Selected = true;
                        }
                        ControlComponent.AOSettingControl AOSettingCtl = (ControlComponent.AOSettingControl)IOPage.SettingControl;
                        AOSettingCtl.RefreshPowerOnMode(m_byAOPwrOnMode[AOCtl.AODataListView.SelectedIndices[0]]);
                        AOSettingCtl.RefreshPowerOnValue(m_fAOPwrOnValue[AOCtl.AODataListView.SelectedIndices[0]]);
                    }
                    else if (sTabName == PI_PAGE)
                    {
                    }
                    else if (sTabName == PO_PAGE)
                    {
                    }
                    // Value polling runs on every DeviceIOPage tab; CJC temperature polling runs
                    // only for 0x40B and 0x40A.
                    this.timerRefreshValue.Enabled = true;
                    if (m_usUsbDeviceID == 0x40B || m_usUsbDeviceID == 0x40A)
                    {
                        this.timerRefreshCJCValue.Enabled = true;
                    }
                }
                else
                {
                    // Data Log, and any other tab without a DeviceIOPage, stops both timers, since
                    // both tick handlers cast the tab's first control to DeviceIOPage.
                    this.timerRefreshValue.Enabled = false;
                    this.timerRefreshCJCValue.Enabled = false;
                }
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            lbLog.Items.Clear();
        }

        // “保存”单击事件，保存当前“lbLog”中的Log到固定的文件夹中，文件名为Log_加时间.txt
        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list only gets a notice, and no file is written.
                if (lbLog.Items.Count != 0)
                {
                    // The target folder is fixed. If it doesn't exist, StreamWriter throws and the
                    // catch below shows the error.
                    string szCurLogPath = "C:\\ICPDAS\\USB IO\\USB IO Utility\\Log_";
                    // The file name gets a 14-digit timestamp from year to second, so saves in
                    // different seconds go to different files. A second save within the same
                    // second overwrites the first, since append is false.
                    szCurLogPath = szCurLogPath + DateTime.Now.Year.ToString("D4") + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2") + ".txt";

                    StreamWriter objStream = new StreamWriter(szCurLogPath, false);
                    foreach (object obj in lbLog.Items)
                    {
                        // Each list entry is written as one line, exactly as shown in the list.
                        objStream.WriteLine(obj.ToString());
                    }
                    objStream.Close();
                }
                else
                {
                    MessageBox.Show("No error message needs to be saved.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("An error occurs while saving log to file.\n" + "Error: " + ex.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 刷新模拟量输入的CJC温度值
        /// </summary>
        private void timerRefreshCJCValue_Tick(object sender, EventArgs e)
        {
            // Same stop, work, start pattern as the value timer, so the next CJC read is timed
            // from the end of this one.
            timerRefreshCJCValue.Stop();

            ControlComponent.DeviceIOPage IOPage = (ControlComponent.DeviceIOPage)tabControl.SelectedTab.Controls[0];
            //只有在模拟量输入页面时读取CJC温度
            int iRes;
            // Only the AI tab reads the CJC temperature; on any other tab the tick just restarts
            // the timer.
            switch (tabControl.TabPages[tabControl.SelectedIndex].Tag.ToString())
            {
                case AI_PAGE:
                    {
                        float fCJCValue;
                        if ((iRes = m_UsbIO.AI_ReadCJCValue(out fCJCValue)) == 0)
                        {
                            ControlComponent.AISettingControl AISettingCtl = (ControlComponent.AISettingControl)IOPage.SettingControl;
                            AISettingCtl.RefreshCJCValue(fCJCValue);
                        }
                        else
                        {
                            //向USB Log中放置一个错误信息，并提供一个错误代码
                            this.PutMeesageToLog("Read CJC temperature failure.", iRes);
                        }
                        break;
                    }
            }

            timerRefreshCJCValue.Start();
        }

        private void deviceInfoPage_Load(object sender, EventArgs e)
        {
            
        }

        private void AIControl_ZeroCalibrationClick()
        {
        }

        private void AIControl_SpanCalibrationClick()
        {
        }
        /// <summary>
        /// 将Value的各位拆分为byte数组
        /// </summary>
        /// <param name="value">要拆分的数值</param>
        /// <param name="bitCount">需要拆分的位数</param>
        /// <param name="bitArr">存放每一位结果的数组</param>
        public static void toBinary(uint value, short bitCount, byte[] bitArr)
        {
            // Writes bit i of value into bitArr[i] for each i below bitCount; value 0x0B with 4
            // bits gives {1,1,0,1}. bitArr needs at least bitCount elements, and bits at or above
            // bitCount are ignored.
            for (int i = 0; i < bitCount; i++)
            {
                bitArr[i] = (byte)(((value >> i) & 0x01));
            }
        }
        /// <summary>
        /// Inverse of toBinary: sums bitArr[i] &lt;&lt; i over the first bitCnt entries, so
        /// {1,1,0,1} gives 11. Entries are added rather than ORed, so they behave as single bits
        /// only while each is 0 or 1.
        /// </summary>
        public static uint BitToLong(byte[] bitArr, int bitCnt)
        {
            uint value = 0;
            for (int i = 0;i < bitCnt;i++)
            {
                value += (uint)bitArr[i] << i;
            }

            return value;
        }
    }
}
