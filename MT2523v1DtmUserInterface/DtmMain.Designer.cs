namespace DtmUserInterface
{

    partial class DtmMain
    {

        [System.Flags]
        public enum MouseEventFlags : int
        {
            LEFTDOWN = 0x00000002,
            LEFTUP = 0x00000004,
            MIDDLEDOWN = 0x00000020,
            MIDDLEUP = 0x00000040,
            MOVE = 0x00000001,
            ABSOLUTE = 0x00008000,
            RIGHTDOWN = 0x00000008,
            RIGHTUP = 0x00000010
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy,
         int dwData, int dwExtraInfo);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtmMain));
            this.pnlDeviceHeader = new System.Windows.Forms.Panel();
            this.lblDescriptionValue = new System.Windows.Forms.Label();
            this.lblDeviceValue = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.navigationTreeView = new System.Windows.Forms.TreeView();
            this.imageList_NavigationTree = new System.Windows.Forms.ImageList(this.components);
            this.pnlDtmHeader = new System.Windows.Forms.Panel();
            this.picMfgrLogo = new System.Windows.Forms.PictureBox();
            this.picDeviceLogo = new System.Windows.Forms.PictureBox();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.applicationArea = new System.Windows.Forms.Panel();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.toolStripMenus = new System.Windows.Forms.ToolStrip();
            this.btnOverview = new System.Windows.Forms.ToolStripButton();
            this.btnConfigure = new System.Windows.Forms.ToolStripButton();
            this.btnDeviceInfo = new System.Windows.Forms.ToolStripButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.btnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ConnectionState = new System.Windows.Forms.ToolStripButton();
            this.pnlDeviceHeader.SuspendLayout();
            this.pnlDtmHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMfgrLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceLogo)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.toolStripMenus.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.toolStripButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDeviceHeader
            // 
            this.pnlDeviceHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDeviceHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDeviceHeader.Controls.Add(this.lblDescriptionValue);
            this.pnlDeviceHeader.Controls.Add(this.lblDeviceValue);
            this.pnlDeviceHeader.Controls.Add(this.lblDescription);
            this.pnlDeviceHeader.Controls.Add(this.lblDevice);
            this.pnlDeviceHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceHeader.Location = new System.Drawing.Point(88, 0);
            this.pnlDeviceHeader.Name = "pnlDeviceHeader";
            this.pnlDeviceHeader.Size = new System.Drawing.Size(508, 73);
            this.pnlDeviceHeader.TabIndex = 13;
            this.pnlDeviceHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDeviceHeader_Paint);
            // 
            // lblDescriptionValue
            // 
            this.lblDescriptionValue.AutoSize = true;
            this.lblDescriptionValue.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescriptionValue.ForeColor = System.Drawing.Color.Black;
            this.lblDescriptionValue.Location = new System.Drawing.Point(147, 41);
            this.lblDescriptionValue.Name = "lblDescriptionValue";
            this.lblDescriptionValue.Size = new System.Drawing.Size(318, 17);
            this.lblDescriptionValue.TabIndex = 8;
            this.lblDescriptionValue.Text = "MT2523 Non-Invasive MAG-TRANS® Transmitter";
            // 
            // lblDeviceValue
            // 
            this.lblDeviceValue.AutoSize = true;
            this.lblDeviceValue.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceValue.ForeColor = System.Drawing.Color.Black;
            this.lblDeviceValue.Location = new System.Drawing.Point(147, 14);
            this.lblDeviceValue.Name = "lblDeviceValue";
            this.lblDeviceValue.Size = new System.Drawing.Size(100, 17);
            this.lblDeviceValue.TabIndex = 7;
            this.lblDeviceValue.Text = "MT2523 Rev 1";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(49, 41);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(72, 17);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Description";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevice.ForeColor = System.Drawing.Color.Black;
            this.lblDevice.Location = new System.Drawing.Point(49, 14);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(46, 17);
            this.lblDevice.TabIndex = 4;
            this.lblDevice.Text = "Device";
            // 
            // navigationTreeView
            // 
            this.navigationTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.navigationTreeView.Font = new System.Drawing.Font("Calibri Light", 10F);
            this.navigationTreeView.ForeColor = System.Drawing.Color.Black;
            this.navigationTreeView.ImageIndex = 0;
            this.navigationTreeView.ImageList = this.imageList_NavigationTree;
            this.navigationTreeView.Location = new System.Drawing.Point(0, 73);
            this.navigationTreeView.Name = "navigationTreeView";
            this.navigationTreeView.PathSeparator = "";
            this.navigationTreeView.SelectedImageIndex = 0;
            this.navigationTreeView.Size = new System.Drawing.Size(180, 497);
            this.navigationTreeView.TabIndex = 0;
            this.navigationTreeView.Visible = false;
            this.navigationTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.navigationTreeView_AfterSelect);
            // 
            // imageList_NavigationTree
            // 
            this.imageList_NavigationTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_NavigationTree.ImageStream")));
            this.imageList_NavigationTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_NavigationTree.Images.SetKeyName(0, "Equal.ico");
            this.imageList_NavigationTree.Images.SetKeyName(1, "value is changed by user.ico");
            this.imageList_NavigationTree.Images.SetKeyName(2, "invalide value.ico");
            this.imageList_NavigationTree.Images.SetKeyName(3, "Advanced.ico");
            this.imageList_NavigationTree.Images.SetKeyName(4, "Configuration.ico");
            this.imageList_NavigationTree.Images.SetKeyName(5, "counter.ico");
            this.imageList_NavigationTree.Images.SetKeyName(6, "Diagnostics & trends setup.ico");
            this.imageList_NavigationTree.Images.SetKeyName(7, "Diagnostics & trends.ico");
            this.imageList_NavigationTree.Images.SetKeyName(8, "value equal to source.ico");
            this.imageList_NavigationTree.Images.SetKeyName(9, "Not Equal.ico");
            this.imageList_NavigationTree.Images.SetKeyName(10, "history.ico");
            this.imageList_NavigationTree.Images.SetKeyName(11, "information.ico");
            this.imageList_NavigationTree.Images.SetKeyName(12, "monitoring.ico");
            this.imageList_NavigationTree.Images.SetKeyName(13, "offline test.ico");
            this.imageList_NavigationTree.Images.SetKeyName(14, "img_overview.png");
            this.imageList_NavigationTree.Images.SetKeyName(15, "img_configure.png");
            this.imageList_NavigationTree.Images.SetKeyName(16, "img_service_tools.png");
            // 
            // pnlDtmHeader
            // 
            this.pnlDtmHeader.Controls.Add(this.pnlDeviceHeader);
            this.pnlDtmHeader.Controls.Add(this.picMfgrLogo);
            this.pnlDtmHeader.Controls.Add(this.picDeviceLogo);
            this.pnlDtmHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDtmHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlDtmHeader.Name = "pnlDtmHeader";
            this.pnlDtmHeader.Size = new System.Drawing.Size(800, 73);
            this.pnlDtmHeader.TabIndex = 0;
            // 
            // picMfgrLogo
            // 
            this.picMfgrLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.picMfgrLogo.ImageLocation = "C:\\Program Files (x86)\\Northwind Gauges\\MT2523 Rev 1 DTM\\Configuration\\Bin\\Images\\mfgr_logo.png";
            this.picMfgrLogo.Location = new System.Drawing.Point(596, 0);
            this.picMfgrLogo.Name = "picMfgrLogo";
            this.picMfgrLogo.Size = new System.Drawing.Size(204, 73);
            this.picMfgrLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMfgrLogo.TabIndex = 0;
            this.picMfgrLogo.TabStop = false;
            this.picMfgrLogo.Click += new System.EventHandler(this.picMfgrLogo_Click);
            // 
            // picDeviceLogo
            // 
            this.picDeviceLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picDeviceLogo.ImageLocation = "C:\\Program Files (x86)\\Northwind Gauges\\MT2523 Rev 1 DTM\\Configuration\\Bin\\Images\\device_logo.png";
            this.picDeviceLogo.Location = new System.Drawing.Point(0, 0);
            this.picDeviceLogo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.picDeviceLogo.Name = "picDeviceLogo";
            this.picDeviceLogo.Size = new System.Drawing.Size(88, 73);
            this.picDeviceLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDeviceLogo.TabIndex = 0;
            this.picDeviceLogo.TabStop = false;
            this.picDeviceLogo.Click += new System.EventHandler(this.picDeviceLogo_Click);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(295, 15);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(578, 50);
            this.miniToolStrip.TabIndex = 19;
            // 
            // applicationArea
            // 
            this.applicationArea.AutoScroll = true;
            this.applicationArea.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.applicationArea.BackgroundImage = global::DtmUserInterface.Properties.Resources.DTM_Offline;
            this.applicationArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.applicationArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.applicationArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applicationArea.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applicationArea.ForeColor = System.Drawing.Color.Black;
            this.applicationArea.Location = new System.Drawing.Point(180, 98);
            this.applicationArea.Name = "applicationArea";
            this.applicationArea.Size = new System.Drawing.Size(620, 472);
            this.applicationArea.TabIndex = 17;
            this.applicationArea.Paint += new System.Windows.Forms.PaintEventHandler(this.applicationArea_Paint);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem2.Text = "Export";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem1.Tag = "Export";
            this.toolStripMenuItem1.Text = "Import";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem3.Text = "Export";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem4.Text = "Import";
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.toolStripMenus);
            this.pnlToolbar.Controls.Add(this.pnlButtons);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(180, 73);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(620, 25);
            this.pnlToolbar.TabIndex = 19;
            // 
            // toolStripMenus
            // 
            this.toolStripMenus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOverview,
            this.btnConfigure,
            this.btnDeviceInfo});
            this.toolStripMenus.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenus.Name = "toolStripMenus";
            this.toolStripMenus.Size = new System.Drawing.Size(522, 25);
            this.toolStripMenus.TabIndex = 20;
            // 
            // btnOverview
            // 
            this.btnOverview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOverview.Image = ((System.Drawing.Image)(resources.GetObject("btnOverview.Image")));
            this.btnOverview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOverview.Name = "btnOverview";
            this.btnOverview.Size = new System.Drawing.Size(23, 22);
            this.btnOverview.ToolTipText = "Overview";
            this.btnOverview.Click += new System.EventHandler(this.toolStripMenus_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnConfigure.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigure.Image")));
            this.btnConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(23, 22);
            this.btnConfigure.ToolTipText = "Configuration";
            this.btnConfigure.Click += new System.EventHandler(this.toolStripMenus_Click);
            // 
            // btnDeviceInfo
            // 
            this.btnDeviceInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeviceInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnDeviceInfo.Image")));
            this.btnDeviceInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeviceInfo.Name = "btnDeviceInfo";
            this.btnDeviceInfo.Size = new System.Drawing.Size(23, 22);
            this.btnDeviceInfo.ToolTipText = "Device Information";
            this.btnDeviceInfo.Click += new System.EventHandler(this.toolStripMenus_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.toolStripButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(522, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(98, 25);
            this.pnlButtons.TabIndex = 19;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButtons.Font = new System.Drawing.Font("Calibri Light", 10F);
            this.toolStripButtons.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpload,
            this.btnDownload,
            this.toolStripButton_ConnectionState});
            this.toolStripButtons.Location = new System.Drawing.Point(0, 0);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(98, 25);
            this.toolStripButtons.TabIndex = 5;
            this.toolStripButtons.Text = "Help";
            // 
            // btnUpload
            // 
            this.btnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpload.Enabled = false;
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(23, 22);
            this.btnUpload.Text = "Upload from Device";
            this.btnUpload.Click += new System.EventHandler(this.UploadFromDevice_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDownload.Enabled = false;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(23, 22);
            this.btnDownload.Text = "Download to Device";
            this.btnDownload.Click += new System.EventHandler(this.DownloadToDevice_Click);
            // 
            // toolStripButton_ConnectionState
            // 
            this.toolStripButton_ConnectionState.AutoSize = false;
            this.toolStripButton_ConnectionState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ConnectionState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ConnectionState.Name = "toolStripButton_ConnectionState";
            this.toolStripButton_ConnectionState.Size = new System.Drawing.Size(36, 45);
            this.toolStripButton_ConnectionState.Text = "Disconnected";
            // 
            // DtmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.applicationArea);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.navigationTreeView);
            this.Controls.Add(this.pnlDtmHeader);
            this.Name = "DtmMain";
            this.Size = new System.Drawing.Size(800, 570);
            this.Load += new System.EventHandler(this.DtmMain_Load);
            this.pnlDeviceHeader.ResumeLayout(false);
            this.pnlDeviceHeader.PerformLayout();
            this.pnlDtmHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMfgrLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceLogo)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.toolStripMenus.ResumeLayout(false);
            this.toolStripMenus.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.toolStripButtons.ResumeLayout(false);
            this.toolStripButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        

        #endregion

        private System.Windows.Forms.Panel pnlDeviceHeader;
        private System.Windows.Forms.Label lblDescriptionValue;
        private System.Windows.Forms.Label lblDeviceValue;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.TreeView navigationTreeView;
        private System.Windows.Forms.PictureBox picDeviceLogo;
        private System.Windows.Forms.Panel pnlDtmHeader;
        private System.Windows.Forms.PictureBox picMfgrLogo;
        private System.Windows.Forms.ImageList imageList_NavigationTree;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.Panel applicationArea;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Panel pnlToolbar;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.ToolStrip toolStripButtons;
        private System.Windows.Forms.ToolStripButton toolStripButton_ConnectionState;
        private System.Windows.Forms.ToolStripButton btnUpload;
        private System.Windows.Forms.ToolStripButton btnDownload;
        private System.Windows.Forms.ToolStrip toolStripMenus;
        private System.Windows.Forms.ToolStripButton btnOverview;
        private System.Windows.Forms.ToolStripButton btnConfigure;
        private System.Windows.Forms.ToolStripButton btnDeviceInfo;
        
    }

}
