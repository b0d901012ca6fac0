/*
 * Builds the Overview page of the DTM: one tab with a group box showing loop current, PV units and
 * PV in three disabled text boxes, each with a label and a picture box. The page only displays
 * values, so it subscribes to no control events. Parameter names map to controls through
 * GetTextBox and GetPictureBox. UpdateUI tags the text boxes,
 * UpdateChildFormAfterGettingDataFromDevice fills them with device data, and
 * SaveToUserInterfaceParams copies their texts back. Each of the three loads group "Overview" into
 * the inherited includeParamList and sets it to null afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FdtXmler.Communication;

namespace DtmUserInterface.UserInterface
{
    public class COverviewMenu : BaseFormClass
    {
        /// <summary>
        /// Tab title, control name and group key for GetIncludeParamListForGroup.
        /// </summary>
        const String strFormName = "Overview";
        String mImageFolderPath;

        ToolStripButton mBtnOverviewMenu;
        ToolStripButton mBtnConfigurationMenu;
        ToolStripButton mBtnDeviceInfoMenu;
        ToolStripButton mBtnUpload;
        ToolStripButton mBtnDownload;

        private System.ComponentModel.IContainer components;
        TabControl tcOverviewMenu;
        TabPage overview_page_menu;
        GroupBox overview_process_values_menu;
        Label lbl_loop_current;
        PictureBox pic_loop_current;
        TextBox loop_current;
        Label lbl_pv_units_code;
        PictureBox pic_pv_units_code;
        TextBox pv_units_code;
        Label lbl_pv;
        PictureBox pic_pv;
        TextBox pv;

        //Added for tooltip
        ToolTip toolTipControl;

        /// <summary>
        /// No handlers are wired here, since the text boxes cannot be edited.
        /// </summary>
        public COverviewMenu(IDtmMainFormCommunicationInterface obj, TreeNode tn) : base(obj, tn)
        {
            InitializeComponent();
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
        /// Lays out one row at height y: label at x 10, picture box at x 95, and a text box at x
        /// 110 that is 170 wide. The text box ends at x 280, inside the 290-wide group box.
        /// </summary>
        private void AddReadOnlyTextBox(Label label, string text, PictureBox picture, TextBox textBox, int y)
        {
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label.ForeColor = System.Drawing.Color.Black;
            label.Location = new System.Drawing.Point(10, y);
            label.Size = new System.Drawing.Size(60, 15);
            label.Text = text;

            picture.BackColor = System.Drawing.SystemColors.ControlLightLight;
            picture.Location = new System.Drawing.Point(95, y);
            picture.Size = new System.Drawing.Size(15, 15);
            picture.TabStop = false;

            textBox.BackColor = System.Drawing.SystemColors.Control;
            // A disabled box takes neither focus nor input, so its text changes only through code
            // such as the device update.
            textBox.Enabled = false;
            textBox.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            textBox.Location = new System.Drawing.Point(110, y);
            textBox.Size = new System.Drawing.Size(170, 21);
            // Right alignment lines numbers up at their last digit.
            textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.overview_process_values_menu.Controls.Add(label);
            this.overview_process_values_menu.Controls.Add(picture);
            this.overview_process_values_menu.Controls.Add(textBox);
        }

        /// <summary>
        /// The group box is created before the rows because AddReadOnlyTextBox adds each row to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);

            //group-box for process values
            this.overview_process_values_menu = new System.Windows.Forms.GroupBox();
            this.overview_process_values_menu.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overview_process_values_menu.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.overview_process_values_menu.Location = new System.Drawing.Point(10, 10);
            this.overview_process_values_menu.Name = "overview_process_values_menu";
            this.overview_process_values_menu.Size = new System.Drawing.Size(290, 110);
            this.overview_process_values_menu.Text = "Process Values";

            this.lbl_loop_current = new System.Windows.Forms.Label();
            this.pic_loop_current = new System.Windows.Forms.PictureBox();
            this.loop_current = new System.Windows.Forms.TextBox();
            this.loop_current.Name = "loop_current";
            AddReadOnlyTextBox(this.lbl_loop_current, "Loop Current", this.pic_loop_current, this.loop_current, 20);

            this.lbl_pv_units_code = new System.Windows.Forms.Label();
            this.pic_pv_units_code = new System.Windows.Forms.PictureBox();
            this.pv_units_code = new System.Windows.Forms.TextBox();
            this.pv_units_code.Name = "pv_units_code";
            AddReadOnlyTextBox(this.lbl_pv_units_code, "PV Units", this.pic_pv_units_code, this.pv_units_code, 50);

            this.lbl_pv = new System.Windows.Forms.Label();
            this.pic_pv = new System.Windows.Forms.PictureBox();
            this.pv = new System.Windows.Forms.TextBox();
            this.pv.Name = "pv";
            AddReadOnlyTextBox(this.lbl_pv, "PV", this.pic_pv, this.pv, 80);

            //overview tab page
            this.overview_page_menu = new System.Windows.Forms.TabPage();
            this.overview_page_menu.BackColor = System.Drawing.Color.White;
            this.overview_page_menu.Controls.Add(this.overview_process_values_menu);
            this.overview_page_menu.Name = "overview_page_menu";
            this.overview_page_menu.Padding = new System.Windows.Forms.Padding(3);
            this.overview_page_menu.Text = strFormName;

            //tab control
            this.tcOverviewMenu = new System.Windows.Forms.TabControl();
            this.tcOverviewMenu.Controls.Add(this.overview_page_menu);
            this.tcOverviewMenu.Dock = System.Windows.Forms.DockStyle.Fill;

            //Main Form
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::DtmUserInterface.Properties.Resources.DTM_Offline;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tcOverviewMenu);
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
            // Stores the references held at call time; later reassignment by the caller is not
            // followed.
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

        public void LoadDefaultConfiguration()
        {
        }

        /// <summary>
        /// Exact, case-sensitive match: "PV" gives pv, while "pv" or an unknown name gives null.
        /// </summary>
        private TextBox GetTextBox(String paramName)
        {
            switch (paramName)
            {
                case "LOOP_CURRENT":
                    return loop_current;
                case "PV_UNITS_CODE":
                    return pv_units_code;
                case "PV":
                    return pv;
            }
            return null;
        }

        /// <summary>
        /// Must keep the same keys as GetTextBox.
        /// </summary>
        private PictureBox GetPictureBox(String paramName)
        {
            switch (paramName)
            {
                case "LOOP_CURRENT":
                    return pic_loop_current;
                case "PV_UNITS_CODE":
                    return pic_pv_units_code;
                case "PV":
                    return pic_pv;
            }
            return null;
        }

        /// <summary>
        /// Returns the displayed text, or an empty string when the name has no text box here.
        /// </summary>
        public String GetUserInputValueForUploadingToDevice(String paramName)
        {
            TextBox textBox = GetTextBox(paramName);
            return textBox == null ? String.Empty : textBox.Text;
        }

        public List<DevCmd> GetDevCommandList(string selectedNodeName)
        {
            // Ignores the node name and returns the inherited command list.
            return DevCommandList;
        }

        public void UpdateChildFormAfterGettingDataFromDevice(ref UserInterfaceParameters userInterfaceParams)
        {
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParams);
            // When the lookup yields null, no text box is touched.
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    TextBox textBox = GetTextBox(ip.name);
                    if (textBox != null)
                        UpdateValueTextBoxAfterGettingDataFromDevice(ip, textBox);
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
                    TextBox textBox = GetTextBox(ip.name);
                    if (textBox != null)
                        UpdateTagAndCommandListTextBox(ip, textBox, GetPictureBox(ip.name), toolTipControl);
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
                    TextBox textBox = GetTextBox(ip.name);
                    if (textBox != null)
                    {
                        // Although users cannot edit these boxes, their texts are still copied
                        // into the parameters and recorded as previous values.
                        ip.value = textBox.Text;
                        UpdatePreviousValue(textBox);
                    }
                }
                includeParamList = null;
                // Called once per save after the loop, and only when the list was not null.
                UpdateTreeNodeImageIndex();
            }
        }

        public void ImagesResponseOnCommit()
        {
        }

    }   // end of class
}       // end of namespace
