using System;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace USB_2000_Utility
{
	/// <summary>
	/// This is the main window. It lists attached modules under a single root node and opens a
	/// module's window on double-click. The list is rebuilt on load and on every device-change
	/// message.
	/// </summary>
	public class FormUSB2000Utility : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// m_usDID and m_byBID are parallel: entry i of each describes the same module. Only the
		/// first m_byNumberOfUSBModule entries are read.
		/// </summary>
		ushort[]		m_usDID = new ushort[127];          //Device id
		byte[]			m_byBID = new byte[127];            //Board id
        /// <summary>
        /// This holds the count returned by the last ListDevice call, and it bounds the loop that
        /// builds the tree.
        /// </summary>
        byte			m_byNumberOfUSBModule;
        private GroupBox gbxDeviceList;
		private TreeView tvDeviceList;
		private ImageList imgList;
       
		public FormUSB2000Utility()
		{
            InitializeComponent();
		}

        private void tvDeviceList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
            // The root "Computer" node has no parent and stands for no module, so double-clicking
            // it does nothing.
            if (tvDeviceList.SelectedNode.Parent != null)
            {
                // The child's Index equals its array position because the scan adds exactly one
                // child per module, in array order, under a cleared root. Skipping any module
                // there would make a node open the wrong device.
                new CreateUSBDeviceFormTask(m_usDID[Convert.ToByte(tvDeviceList.SelectedNode.Index)], m_byBID[Convert.ToByte(tvDeviceList.SelectedNode.Index)],  tvDeviceList);

            }
        }

		/// <summary>
		/// This rescans and rebuilds the root's children from scratch. Any exception ends the
		/// rebuild early: nodes already added stay, later modules are missing, and a message box
		/// reports the error.
		/// </summary>
		private void RefreshUSBIOList() //原本針對USB2000的範例
		{  

			try
			{
				int			i;
				TreeNode	aRootNode, aChildNode;

                ICPDAS.ICPDAS_USBIO.ScanDevice();   //掃描USB電腦主機連接的所有設備

                m_byNumberOfUSBModule = ICPDAS.ICPDAS_USBIO.ListDevice(m_usDID, m_byBID);        //讀出設備的設備號碼赴裝置號碼及設備的Pnp數目


                // Nodes[0] is the "Computer" node created in InitializeComponent. The scan never
                // adds or removes top-level nodes.
                aRootNode = tvDeviceList.Nodes[0];
				// The children are cleared before adding, so a rescan replaces the list instead of
				// appending duplicates.
				aRootNode.Nodes.Clear();

				tvDeviceList.BeginUpdate();
					
				// This is console output only and does not change the tree.
				if(m_byNumberOfUSBModule == 0)
					Console.WriteLine("node count:"+tvDeviceList.Nodes.Count);
				else
					Console.WriteLine("USB Module count:"+m_byNumberOfUSBModule);


                for (i = 0; i < m_byNumberOfUSBModule; i++)
                {
                    // IDs 4096 to 6143 are named by the table below. An ID in this range without
                    // its own case falls to the default.
                    if (m_usDID[i] >= 4096 && m_usDID[i] < 6144)      //判斷設備的模組類型
                    {
                        switch (m_usDID[i])
                        {
                            #region
                            // The subtraction is always 0 in this case, so ID 4096 with board 3
                            // shows as "XB-310 (Board: 3)".
                            case 4096: aChildNode = new TreeNode("XB-31" + (m_usDID[i] - 4096).ToString("D1") + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4097: aChildNode = new TreeNode("XB-107" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4098: aChildNode = new TreeNode("XB-110" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4099: aChildNode = new TreeNode("XB-111" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4132: aChildNode = new TreeNode("USB-2224" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4165: aChildNode = new TreeNode("USB-2245" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4177: aChildNode = new TreeNode("USB-2251" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4181: aChildNode = new TreeNode("USB-2255" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4192: aChildNode = new TreeNode("USB-2260-24" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4193: aChildNode = new TreeNode("USB-2261-16" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5217: aChildNode = new TreeNode("USB-2261-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5216: aChildNode = new TreeNode("USB-2260-48" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;


                            case 4196: aChildNode = new TreeNode("USB-2264" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4200: aChildNode = new TreeNode("USB-2268" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4375: aChildNode = new TreeNode("USB-2217H" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4421: aChildNode = new TreeNode("USB-2245-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4677: aChildNode = new TreeNode("USB-2245-64" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4433: aChildNode = new TreeNode("USB-2251-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4689: aChildNode = new TreeNode("USB-2251-64" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4437: aChildNode = new TreeNode("USB-2255-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4452: aChildNode = new TreeNode("USB-2264-16" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4456: aChildNode = new TreeNode("USB-2268-18" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4693: aChildNode = new TreeNode("USB-2255-64" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;


                            case 4449: aChildNode = new TreeNode("USB-2261A-16" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4705: aChildNode = new TreeNode("USB-2261B-16" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4961: aChildNode = new TreeNode("USB-2261C-16" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 5473: aChildNode = new TreeNode("USB-2261A-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5729: aChildNode = new TreeNode("USB-2261B-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5985: aChildNode = new TreeNode("USB-2261C-32" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 4448: aChildNode = new TreeNode("USB-2260A-24" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4704: aChildNode = new TreeNode("USB-2260B-24" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 4960: aChildNode = new TreeNode("USB-2260C-24" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;

                            case 5472: aChildNode = new TreeNode("USB-2260A-48" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5728: aChildNode = new TreeNode("USB-2260B-48" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            case 5984: aChildNode = new TreeNode("USB-2260C-48" + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            // A module with no name here still gets its node, named by its ID, so
                            // node indexes keep matching the device arrays.
                            default: aChildNode = new TreeNode("0x" + m_usDID[i].ToString("X4") + " (Board: " + m_byBID[i].ToString() + ")");
                                aChildNode.ImageIndex = 1;
                                aChildNode.SelectedImageIndex = 1;
                                aRootNode.Nodes.Add(aChildNode);
                                break;
                            #endregion

                        }


                    }
                    else if (m_usDID[i] - 1024 < 100)
                    {
                        // This branch is reached for IDs under 1124 that lie outside the range
                        // above. The difference is an int, so IDs below 1024 also land here. ID
                        // 1048 gives 24, which D3 pads to "USB-2024".
                        aChildNode = new TreeNode("USB-2" + (m_usDID[i] - 1024).ToString("D3") + " (Board: " + m_byBID[i].ToString() + ")");
                        aChildNode.ImageIndex = 1;
                        aChildNode.SelectedImageIndex = 1;
                        aRootNode.Nodes.Add(aChildNode);

                    }
                    else
                    {
                        // IDs 1124 to 4095, and 6144 and up, index szMoudleName_Bigger at the ID
                        // minus 1124, so ID 1130 reads entry 6. An ID past the end of that array
                        // throws and ends the rebuild through the catch below.
                        aChildNode = new TreeNode(ICPDAS_MouduleString.szMoudleName_Bigger[m_usDID[i]-1024-100] + " (Board: " + m_byBID[i].ToString() + ")");
                        aChildNode.ImageIndex = 1;
                        aChildNode.SelectedImageIndex = 1;
                        aRootNode.Nodes.Add(aChildNode);

                    }


                }
					
				// The tree is expanded after every successful rebuild, so the new module nodes are
				// visible without a click.
				tvDeviceList.EndUpdate();
				tvDeviceList.ExpandAll();
			}
			catch(System.Exception ex)
			{
				// EndUpdate is repeated here so that a failed scan does not leave the tree with
				// redrawing suspended. ExpandAll is not reached on this path.
				tvDeviceList.EndUpdate();
				MessageBox.Show("An error occurs while opening USB IO Utility.\n"
					+ " The error is: " + ex);
			}
		}

		private void RefreshUTVersion()      //讀出utility版本相關訊息
        {
            System.Reflection.Assembly s_pAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Version s_pVersion = s_pAssembly.GetName().Version;
            int nMajorVer = s_pVersion.Major;
            int nMinorVer = s_pVersion.Minor;
            int nBuildNumber = s_pVersion.Build;
            int nRevisionNumber = s_pVersion.Revision;

            // FirstOrDefault yields null when the assembly has no product attribute, and the title
            // then carries only the version.
            var productAttribute = (System.Reflection.AssemblyProductAttribute)s_pAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false).FirstOrDefault();
            if (productAttribute != null)
            {
                string s_strAssemblyInfo = productAttribute.Product;
                string s_strx86OrX64 = null;
                if (s_strAssemblyInfo.IndexOf("x86", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    s_strx86OrX64 = "x86";
                }
                else
                {
                    s_strx86OrX64 = "x64";
                }
                this.Text = this.Text + " [" + s_strx86OrX64 + "] v" + nMajorVer + "." + nMinorVer + "." + nBuildNumber + "." + nRevisionNumber + " (Build " + nBuildNumber + ")";
            }
            else
            {
                this.Text = this.Text + " v" + nMajorVer + "." + nMinorVer + "." + nBuildNumber + "." + nRevisionNumber + " (Build " + nBuildNumber + ")";
            }
        }

		private void FormUSB2000Utility_Load(object sender, System.EventArgs e)
		{
			RefreshUSBIOList();
            RefreshUTVersion();                 //讀出utility版本相關訊息
		}
		
		/// <summary>
		/// 0x0219 is the Windows WM_DEVICECHANGE message. Each one triggers a full, synchronous
		/// rescan on the UI thread, and one plug or unplug can produce several such messages.
		/// </summary>
		protected override void WndProc(ref Message m)      //處理外界的Message
		{
            // add the event for device plug or unplug    當設備拔除或是插入時,掃描一次是否有新的裝置插入或是裝置減少
            if (m.Msg == 0x0219) //若將設備拔除與插入時,都重新掃描一次pc
            {
                RefreshUSBIOList(); 
            }
            // Every message is still passed to the base form, so default handling, including for
            // device-change messages, still happens.
            base.WndProc(ref m);
		}

        private void tvDeviceList_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

	#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // imgList was created with components as its container, so disposing components also
            // releases the image list. This happens only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image 0 is used for the root node and image 1 for every module node the scan adds, so
        /// reordering imgList changes both icons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Computer");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUSB2000Utility));
            this.gbxDeviceList = new System.Windows.Forms.GroupBox();
            this.tvDeviceList = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.gbxDeviceList.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDeviceList
            // 
            this.gbxDeviceList.Controls.Add(this.tvDeviceList);
            this.gbxDeviceList.Location = new System.Drawing.Point(12, 27);
            this.gbxDeviceList.Name = "gbxDeviceList";
            this.gbxDeviceList.Size = new System.Drawing.Size(364, 245);
            this.gbxDeviceList.TabIndex = 0;
            this.gbxDeviceList.TabStop = false;
            this.gbxDeviceList.Text = "Device List";
            // 
            // tvDeviceList
            // 
            this.tvDeviceList.ImageIndex = 0;
            this.tvDeviceList.ImageList = this.imgList;
            this.tvDeviceList.Location = new System.Drawing.Point(6, 21);
            this.tvDeviceList.Name = "tvDeviceList";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "nodeRoot";
            treeNode1.Tag = "Computer";
            treeNode1.Text = "Computer";
            this.tvDeviceList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvDeviceList.SelectedImageIndex = 0;
            this.tvDeviceList.Size = new System.Drawing.Size(352, 217);
            this.tvDeviceList.TabIndex = 0;
            this.tvDeviceList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDeviceList_AfterSelect);
            this.tvDeviceList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDeviceList_NodeMouseDoubleClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Computer_32x32.png");
            this.imgList.Images.SetKeyName(1, "USB-256x256.png");
            // 
            // FormUSB2000Utility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 284);
            this.Controls.Add(this.gbxDeviceList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormUSB2000Utility";
            this.Text = "USB IO Utility";
            this.Load += new System.EventHandler(this.FormUSB2000Utility_Load);
            this.gbxDeviceList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
