/*
 * Builds the Configuration page of the DTM: one tab holding a group box with three drop-down lists
 * for PV units, TV units and loop current mode, each with a label and a picture box. Device
 * parameter names reach their controls through GetComboBox and GetPictureBox. UpdateUI tags the
 * lists, UpdateChildFormAfterGettingDataFromDevice shows device values, and
 * SaveToUserInterfaceParams copies the chosen texts back. Each of the three loads the parameters
 * of group "Configuration" into the inherited includeParamList and resets it to null when done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FdtXmler.Communication;

namespace DtmUserInterface.UserInterface
{
    public class CConfigurationMenu : BaseFormClass
    {
        /// <summary>
        /// Serves as tab title, control name and group key for GetIncludeParamListForGroup, so
        /// renaming it changes which parameters the page finds.
        /// </summary>
        const String strFormName = "Configuration";
        String mImageFolderPath;

        ToolStripButton mBtnOverviewMenu;
        ToolStripButton mBtnConfigurationMenu;
        ToolStripButton mBtnDeviceInfoMenu;
        ToolStripButton mBtnUpload;
        ToolStripButton mBtnDownload;

        private System.ComponentModel.IContainer components;
        TabControl tcConfigurationMenu;
        TabPage configuration_page_menu;
        GroupBox configuration_units_menu;
        Label lbl_pv_units;
        PictureBox pic_pv_units;
        ComboBox pv_units;
        Label lbl_tv_units_code;
        PictureBox pic_tv_units_code;
        ComboBox tv_units_code;
        Label lbl_loop_current_mode;
        PictureBox pic_loop_current_mode;
        ComboBox loop_current_mode;

        //Added for tooltip
        ToolTip toolTipControl;

        public CConfigurationMenu(IDtmMainFormCommunicationInterface obj, TreeNode tn) : base(obj, tn)
        {
            // The controls must exist before SetCustomEventHandlers subscribes to the combo boxes;
            // in the other order the subscriptions would dereference null fields.
            InitializeComponent();

            SetCustomEventHandlers();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row at height y: label at x 10, picture box at x 115, list at x 130. The
        /// rows at y 20, 50 and 80 fit the 110-pixel group box, so configuration_units_menu must be
        /// created before the first call.
        /// </summary>
        private void AddComboBox(Label label, string text, PictureBox picture, ComboBox comboBox, int y, params object[] items)
        {
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = System.Drawing.Color.Black;
            label.Location = new System.Drawing.Point(10, y);
            label.Size = new System.Drawing.Size(60, 15);
            label.Text = text;

            picture.BackColor = System.Drawing.SystemColors.ControlLightLight;
            picture.Location = new System.Drawing.Point(115, y);
            picture.Size = new System.Drawing.Size(15, 15);
            picture.TabStop = false;

            // DropDownList lets the user pick only from the items, so Text is one of them, or
            // empty when nothing is selected.
            comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBox.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            comboBox.Location = new System.Drawing.Point(130, y);
            comboBox.Size = new System.Drawing.Size(150, 21);
            comboBox.Items.AddRange(items);

            this.configuration_units_menu.Controls.Add(label);
            this.configuration_units_menu.Controls.Add(picture);
            this.configuration_units_menu.Controls.Add(comboBox);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);

            //group-box for units and modes
            this.configuration_units_menu = new System.Windows.Forms.GroupBox();
            this.configuration_units_menu.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configuration_units_menu.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.configuration_units_menu.Location = new System.Drawing.Point(10, 10);
            this.configuration_units_menu.Name = "configuration_units_menu";
            this.configuration_units_menu.Size = new System.Drawing.Size(290, 110);
            this.configuration_units_menu.Text = "Units and Modes";

            this.lbl_pv_units = new System.Windows.Forms.Label();
            this.pic_pv_units = new System.Windows.Forms.PictureBox();
            this.pv_units = new System.Windows.Forms.ComboBox();
            this.pv_units.Name = "pv_units";
            AddComboBox(this.lbl_pv_units, "PV Units", this.pic_pv_units, this.pv_units, 20, "in", "cm");

            this.lbl_tv_units_code = new System.Windows.Forms.Label();
            this.pic_tv_units_code = new System.Windows.Forms.PictureBox();
            this.tv_units_code = new System.Windows.Forms.ComboBox();
            this.tv_units_code.Name = "tv_units_code";
            AddComboBox(this.lbl_tv_units_code, "TV Units", this.pic_tv_units_code, this.tv_units_code, 50, "degC", "degF");

            this.lbl_loop_current_mode = new System.Windows.Forms.Label();
            this.pic_loop_current_mode = new System.Windows.Forms.PictureBox();
            this.loop_current_mode = new System.Windows.Forms.ComboBox();
            this.loop_current_mode.Name = "loop_current_mode";
            AddComboBox(this.lbl_loop_current_mode, "Loop Current Mode", this.pic_loop_current_mode, this.loop_current_mode, 80, "Disabled", "Enabled");

            //configuration tab page
            this.configuration_page_menu = new System.Windows.Forms.TabPage();
            this.configuration_page_menu.BackColor = System.Drawing.Color.White;
            this.configuration_page_menu.Controls.Add(this.configuration_units_menu);
            this.configuration_page_menu.Name = "configuration_page_menu";
            this.configuration_page_menu.Padding = new System.Windows.Forms.Padding(3);
            this.configuration_page_menu.Text = strFormName;

            //tab control
            this.tcConfigurationMenu = new System.Windows.Forms.TabControl();
            this.tcConfigurationMenu.Controls.Add(this.configuration_page_menu);
            this.tcConfigurationMenu.Dock = System.Windows.Forms.DockStyle.Fill;

            //Main Form
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::DtmUserInterface.Properties.Resources.DTM_Offline;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tcConfigurationMenu);
            this.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.Name = strFormName;
            this.Size = new System.Drawing.Size(650, 470);
            this.Visible = false;
        }

        //Method for referencing the main dtm menus
        public void RefMenus(ref ToolStripButton btnOverview, ref ToolStripButton btnConfigure,
            ref ToolStripButton btnDeviceInfo, ref ToolStripButton btnUpload, ref ToolStripButton btnDownload)
        {
            // Only the references held at call time are stored; reassigning the caller's variables
            // later does not change these fields.
            this.mBtnOverviewMenu = btnOverview;
            this.mBtnConfigurationMenu = btnConfigure;
            this.mBtnDeviceInfoMenu = btnDeviceInfo;
            this.mBtnUpload = btnUpload;
            this.mBtnDownload = btnDownload;
        }

        public void SetVisibility(Boolean ctrlVisible)
        {
            this.Visible = ctrlVisible;
        }

        public void SetImageFolderPath(String imageFolderPath)
        {
            mImageFolderPath = imageFolderPath;
        }

        private void SetCustomEventHandlers()
        {
            // All three lists share one handler, which tells them apart by sender.
            this.pv_units.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
            this.tv_units_code.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
            this.loop_current_mode.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
        }

        //A value chosen by the user is marked as changed
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // SelectionChangeCommitted is raised only for a change the user makes, so values set
            // from device data do not reach this call.
            ModifyImageForPictureBox(comboBox, comboBox.Text);
        }

        public void LoadDefaultConfiguration()
        {
        }

        /// <summary>
        /// Matching is exact and case sensitive: "PV_UNITS" gives pv_units, while "pv_units" or any
        /// unknown name gives null, which the callers here skip or turn into an empty string.
        /// </summary>
        private ComboBox GetComboBox(String paramName)
        {
            switch (paramName)
            {
                case "PV_UNITS":
                    return pv_units;
                case "TV_UNITS_CODE":
                    return tv_units_code;
                case "LOOP_CURRENT_MODE":
                    return loop_current_mode;
            }
            return null;
        }

        /// <summary>
        /// Uses the same keys as GetComboBox, so both switches must change together when a
        /// parameter is added.
        /// </summary>
        private PictureBox GetPictureBox(String paramName)
        {
            switch (paramName)
            {
                case "PV_UNITS":
                    return pic_pv_units;
                case "TV_UNITS_CODE":
                    return pic_tv_units_code;
                case "LOOP_CURRENT_MODE":
                    return pic_loop_current_mode;
            }
            return null;
        }

        /// <summary>
        /// With "TV_UNITS_CODE" and degF chosen this returns "degF"; an unknown name returns an
        /// empty string rather than null.
        /// </summary>
        public String GetUserInputValueForUploadingToDevice(String paramName)
        {
            ComboBox comboBox = GetComboBox(paramName);
            return comboBox == null ? String.Empty : comboBox.Text;
        }

        public List<DevCmd> GetDevCommandList(string selectedNodeName)
        {
            // The node name is not used; the whole inherited command list is returned.
            return DevCommandList;
        }

        public void UpdateChildFormAfterGettingDataFromDevice(ref UserInterfaceParameters userInterfaceParams)
        {
            // includeParamList is inherited state shared by the three update methods, and it is
            // null between their calls.
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParams);
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    ComboBox comboBox = GetComboBox(ip.name);
                    if (comboBox != null)
                        UpdateValueComboBoxAfterGettingDataFromDevice(ip, comboBox);
                }
                includeParamList = null;
            }
        }

        public void UpdateUI(ref UserInterfaceParameters userInterfaceParams)
        {
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParams);
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    ComboBox comboBox = GetComboBox(ip.name);
                    if (comboBox != null)
                        UpdateTagAndCommandListComboBoxControl(ip, comboBox, GetPictureBox(ip.name), toolTipControl, null, null);
                }
                includeParamList = null;
            }
            // Cleared even when the group yields no parameters.
            IsFirstTime = false;
        }

        public void SaveToUserInterfaceParams(ref UserInterfaceParameters userInterfaceParameters)
        {
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParameters);
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    ComboBox comboBox = GetComboBox(ip.name);
                    if (comboBox != null)
                    {
                        // The displayed text, not the index, becomes the value, e.g. "Enabled" for
                        // loop current mode.
                        ip.value = comboBox.Text;
                        UpdatePreviousValue(comboBox);
                    }
                }
                includeParamList = null;
                // Runs once after all values are stored, and only when the list was not null.
                UpdateTreeNodeImageIndex();
            }
        }

        public void ImagesResponseOnCommit()
        {
        }

    }   // end of class
}       // end of namespace
