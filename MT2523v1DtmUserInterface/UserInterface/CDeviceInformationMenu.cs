/*
 * Shows one device's identification values (tag, long tag, serial number, descriptor, message) and
 * its four revision numbers in disabled text boxes, plus a hidden date box. Values move between a
 * UserInterfaceParameters object and these boxes by parameter name. UpdateUI links each named
 * parameter to its box, status picture and tooltip. UpdateChildFormAfterGettingDataFromDevice
 * writes device values into the boxes, SaveToUserInterfaceParams copies box text back, and
 * GetUserInputValueForUploadingToDevice reads one box by name. Each pass sets the inherited
 * includeParamList for this group and resets it to null when done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Logger;
using GenericBO;
using FdtXmler.Communication;


using DtmUserInterface.Properties;

namespace DtmUserInterface.UserInterface
{
    /// <summary>
    /// The ten parameter name strings ("TAG" through "SOFTWARE_REVISION") appear in four separate
    /// switches here; a new row needs a case in each, or it is silently skipped by the switch that
    /// lacks it.
    /// </summary>
    public class CDeviceInformationMenu : BaseFormClass
    {
        /// <summary>
        /// Used as the tab page text, the control Name, and the group key passed to
        /// GetIncludeParamListForGroup, so renaming it changes which parameter group every pass
        /// looks up.
        /// </summary>
        const String strFormName = "Device Information";
        /// <summary>
        /// Set only through SetImageFolderPath.
        /// </summary>
        String mImageFolderPath;

        /// <summary>
        /// References to the main form's toolbar buttons; they stay null until RefMenus is called.
        /// </summary>
        ToolStripButton mBtnOverviewMenu;
        ToolStripButton mBtnConfigurationMenu;
        ToolStripButton mBtnDeviceInfoMenu;
        ToolStripButton mBtnUpload;
        ToolStripButton mBtnDownload;

        /// <summary>
        /// Owns the tooltip, so disposing this container in Dispose also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        TabControl tcDeviceInformationMenu;
        TabPage device_information_page_menu;
        /// <summary>
        /// Holds the DATE parameter; it is invisible, sits directly on the tab page rather than in
        /// a group box, and has no status picture.
        /// </summary>
        TextBox date;
        GroupBox device_information_identification_menu;
        Label lbl_tag;
        PictureBox pic_tag;
        TextBox tag;
        Label lbl_longTag;
        PictureBox pic_longTag;
        TextBox longTag;
        Label lbl_final_assembly_number;
        PictureBox pic_final_assembly_number;
        TextBox final_assembly_number;
        Label lbl_descriptor;
        PictureBox pic_descriptor;
        TextBox descriptor;
        Label lbl_message;
        PictureBox pic_message;
        TextBox message;
        GroupBox device_information_revisions_menu;
        Label lbl_universal_revision;
        PictureBox pic_universal_revision;
        TextBox universal_revision;
        Label lbl_transmitter_revision;
        PictureBox pic_transmitter_revision;
        TextBox transmitter_revision;
        Label lbl_hardware_revision;
        PictureBox pic_hardware_revision;
        TextBox hardware_revision;
        Label lbl_software_revision;
        PictureBox pic_software_revision;
        TextBox software_revision;

        //Added for tooltip
        ToolTip toolTipControl;

        /// <summary>
        /// Both constructors build the controls before SetCustomEventHandlers runs, so any handler
        /// attached there finds every control already created.
        /// </summary>
        public CDeviceInformationMenu(IDtmMainFormCommunicationInterface obj)
            : base(obj)
        {
            InitializeComponent();

            SetCustomEventHandlers();
        }

        /// <summary>
        /// Same setup as the other constructor, but also hands the tree node to the base class.
        /// </summary>
        public CDeviceInformationMenu(IDtmMainFormCommunicationInterface obj, TreeNode tn) : base(obj, tn)
        {
            InitializeComponent();

            SetCustomEventHandlers();
        }

        
        /// <summary>
        /// Only the components container is disposed here; child controls in the Controls
        /// collection are disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. Each row is a label at x=10, a 15x15 status picture at x=85
        /// (x=95 in Revisions), and a text box at x=100 (x=110). Rows start at y=20 and step by 30,
        /// so the fifth Identification row sits at y=140 inside the 170-high box. All value boxes
        /// start disabled; tag, descriptor and message force upper case, and revision boxes are
        /// right-aligned. The whole control starts hidden until SetVisibility(true) is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);
            this.date = new System.Windows.Forms.TextBox();
            this.date.Location = new System.Drawing.Point(50, 10);
            this.date.Name = "date";
            this.date.Visible = false;

            //identification
            this.lbl_tag = new System.Windows.Forms.Label();
            this.lbl_tag.AutoSize = true;
            this.lbl_tag.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_tag.ForeColor = System.Drawing.Color.Black;
            this.lbl_tag.Location = new System.Drawing.Point(10, 20);
            this.lbl_tag.Name = "lbl_tag";
            this.lbl_tag.Size = new System.Drawing.Size(60, 15);
            this.lbl_tag.TabIndex = 3;
            this.lbl_tag.Text = "Tag";

            this.pic_tag = new System.Windows.Forms.PictureBox();
            this.pic_tag.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_tag.ErrorImage = (System.Drawing.Image)null;
            this.pic_tag.InitialImage = (System.Drawing.Image)null;
            this.pic_tag.Location = new System.Drawing.Point(85, 20);
            this.pic_tag.Name = "pic_tag";
            this.pic_tag.Size = new System.Drawing.Size(15, 15);
            this.pic_tag.TabIndex = 3;
            this.pic_tag.TabStop = false;

            this.tag = new System.Windows.Forms.TextBox();
            this.tag.BackColor = System.Drawing.SystemColors.Control;
            this.tag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tag.Enabled = false;
            this.tag.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tag.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.tag.Location = new System.Drawing.Point(100, 20);
            this.tag.Name = "tag";
            this.tag.Size = new System.Drawing.Size(180, 21);
            this.tag.TabIndex = 4;

            this.lbl_longTag = new System.Windows.Forms.Label();
            this.lbl_longTag.AutoSize = true;
            this.lbl_longTag.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_longTag.ForeColor = System.Drawing.Color.Black;
            this.lbl_longTag.Location = new System.Drawing.Point(10, 50);
            this.lbl_longTag.Name = "lbl_longTag";
            this.lbl_longTag.Size = new System.Drawing.Size(60, 15);
            this.lbl_longTag.TabIndex = 5;
            this.lbl_longTag.Text = "Long Tag";

            this.pic_longTag = new System.Windows.Forms.PictureBox();
            this.pic_longTag.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_longTag.ErrorImage = (System.Drawing.Image)null;
            this.pic_longTag.InitialImage = (System.Drawing.Image)null;
            this.pic_longTag.Location = new System.Drawing.Point(85, 50);
            this.pic_longTag.Name = "pic_longTag";
            this.pic_longTag.Size = new System.Drawing.Size(15, 15);
            this.pic_longTag.TabIndex = 5;
            this.pic_longTag.TabStop = false;

            this.longTag = new System.Windows.Forms.TextBox();
            this.longTag.BackColor = System.Drawing.SystemColors.Control;
            this.longTag.Enabled = false;
            this.longTag.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.longTag.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.longTag.Location = new System.Drawing.Point(100, 50);
            this.longTag.Name = "longTag";
            this.longTag.Size = new System.Drawing.Size(180, 21);
            this.longTag.TabIndex = 6;

            this.lbl_final_assembly_number = new System.Windows.Forms.Label();
            this.lbl_final_assembly_number.AutoSize = true;
            this.lbl_final_assembly_number.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_final_assembly_number.ForeColor = System.Drawing.Color.Black;
            this.lbl_final_assembly_number.Location = new System.Drawing.Point(10, 80);
            this.lbl_final_assembly_number.Name = "lbl_final_assembly_number";
            this.lbl_final_assembly_number.Size = new System.Drawing.Size(60, 15);
            this.lbl_final_assembly_number.TabIndex = 7;
            this.lbl_final_assembly_number.Text = "Serial No.";

            this.pic_final_assembly_number = new System.Windows.Forms.PictureBox();
            this.pic_final_assembly_number.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_final_assembly_number.ErrorImage = (System.Drawing.Image)null;
            this.pic_final_assembly_number.InitialImage = (System.Drawing.Image)null;
            this.pic_final_assembly_number.Location = new System.Drawing.Point(85, 80);
            this.pic_final_assembly_number.Name = "pic_final_assembly_number";
            this.pic_final_assembly_number.Size = new System.Drawing.Size(15, 15);
            this.pic_final_assembly_number.TabIndex = 7;
            this.pic_final_assembly_number.TabStop = false;

            this.final_assembly_number = new System.Windows.Forms.TextBox();
            this.final_assembly_number.BackColor = System.Drawing.SystemColors.Control;
            this.final_assembly_number.Enabled = false;
            this.final_assembly_number.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.final_assembly_number.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.final_assembly_number.Location = new System.Drawing.Point(100, 80);
            this.final_assembly_number.Name = "final_assembly_number";
            this.final_assembly_number.Size = new System.Drawing.Size(180, 21);
            this.final_assembly_number.TabIndex = 6;

            this.lbl_descriptor = new System.Windows.Forms.Label();
            this.lbl_descriptor.AutoSize = true;
            this.lbl_descriptor.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_descriptor.ForeColor = System.Drawing.Color.Black;
            this.lbl_descriptor.Location = new System.Drawing.Point(10, 110);
            this.lbl_descriptor.Name = "lbl_descriptor";
            this.lbl_descriptor.Size = new System.Drawing.Size(60, 15);
            this.lbl_descriptor.TabIndex = 11;
            this.lbl_descriptor.Text = "Descriptor";

            this.pic_descriptor = new System.Windows.Forms.PictureBox();
            this.pic_descriptor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_descriptor.ErrorImage = (System.Drawing.Image)null;
            this.pic_descriptor.InitialImage = (System.Drawing.Image)null;
            this.pic_descriptor.Location = new System.Drawing.Point(85, 110);
            this.pic_descriptor.Name = "pic_descriptor";
            this.pic_descriptor.Size = new System.Drawing.Size(15, 15);
            this.pic_descriptor.TabIndex = 11;
            this.pic_descriptor.TabStop = false;

            this.descriptor = new System.Windows.Forms.TextBox();
            this.descriptor.BackColor = System.Drawing.SystemColors.Control;
            this.descriptor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.descriptor.Enabled = false;
            this.descriptor.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptor.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.descriptor.Location = new System.Drawing.Point(100, 110);
            this.descriptor.Name = "descriptor";
            this.descriptor.Size = new System.Drawing.Size(180, 21);
            this.descriptor.TabIndex = 12;

            this.lbl_message = new System.Windows.Forms.Label();
            this.lbl_message.AutoSize = true;
            this.lbl_message.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_message.ForeColor = System.Drawing.Color.Black;
            this.lbl_message.Location = new System.Drawing.Point(10, 140);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(60, 15);
            this.lbl_message.TabIndex = 13;
            this.lbl_message.Text = "Message";

            this.pic_message = new System.Windows.Forms.PictureBox();
            this.pic_message.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_message.ErrorImage = (System.Drawing.Image)null;
            this.pic_message.InitialImage = (System.Drawing.Image)null;
            this.pic_message.Location = new System.Drawing.Point(85, 140);
            this.pic_message.Name = "pic_message";
            this.pic_message.Size = new System.Drawing.Size(15, 15);
            this.pic_message.TabIndex = 13;
            this.pic_message.TabStop = false;

            this.message = new System.Windows.Forms.TextBox();
            this.message.BackColor = System.Drawing.SystemColors.Control;
            this.message.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.message.Enabled = false;
            this.message.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.message.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.message.Location = new System.Drawing.Point(100, 140);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(180, 21);
            this.message.TabIndex = 14;

            //group-box for identification
            this.device_information_identification_menu = new System.Windows.Forms.GroupBox();
            this.device_information_identification_menu.Controls.Add(this.lbl_tag);
            this.device_information_identification_menu.Controls.Add(this.pic_tag);
            this.device_information_identification_menu.Controls.Add(this.tag);

            this.device_information_identification_menu.Controls.Add(this.lbl_longTag);
            this.device_information_identification_menu.Controls.Add(this.pic_longTag);
            this.device_information_identification_menu.Controls.Add(this.longTag);

            this.device_information_identification_menu.Controls.Add(this.lbl_final_assembly_number);
            this.device_information_identification_menu.Controls.Add(this.pic_final_assembly_number);
            this.device_information_identification_menu.Controls.Add(this.final_assembly_number);

            this.device_information_identification_menu.Controls.Add(this.lbl_descriptor);
            this.device_information_identification_menu.Controls.Add(this.pic_descriptor);
            this.device_information_identification_menu.Controls.Add(this.descriptor);

            this.device_information_identification_menu.Controls.Add(this.lbl_message);
            this.device_information_identification_menu.Controls.Add(this.pic_message);
            this.device_information_identification_menu.Controls.Add(this.message);

            this.device_information_identification_menu.Enabled = true;
            this.device_information_identification_menu.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.device_information_identification_menu.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.device_information_identification_menu.Location = new System.Drawing.Point(10, 10);
            this.device_information_identification_menu.Name = "device_information_identification_menu";
            this.device_information_identification_menu.Size = new System.Drawing.Size(290, 170);
            this.device_information_identification_menu.TabIndex = 0;
            this.device_information_identification_menu.Text = "Identification";
            this.device_information_identification_menu.Visible = true;

            
            //revisions
            this.lbl_universal_revision = new System.Windows.Forms.Label();
            this.lbl_universal_revision.AutoSize = true;
            this.lbl_universal_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_universal_revision.ForeColor = System.Drawing.Color.Black;
            this.lbl_universal_revision.Location = new System.Drawing.Point(10, 20);
            this.lbl_universal_revision.Name = "lbl_universal_revision";
            this.lbl_universal_revision.Size = new System.Drawing.Size(60, 15);
            this.lbl_universal_revision.TabIndex = 16;
            this.lbl_universal_revision.Text = "Universal Rev.";

            this.pic_universal_revision = new System.Windows.Forms.PictureBox();
            this.pic_universal_revision.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_universal_revision.ErrorImage = (System.Drawing.Image)null;
            this.pic_universal_revision.InitialImage = (System.Drawing.Image)null;
            this.pic_universal_revision.Location = new System.Drawing.Point(95, 20);
            this.pic_universal_revision.Name = "pic_universal_revision";
            this.pic_universal_revision.Size = new System.Drawing.Size(15, 15);
            this.pic_universal_revision.TabIndex = 16;
            this.pic_universal_revision.TabStop = false;

            this.universal_revision = new System.Windows.Forms.TextBox();
            this.universal_revision.BackColor = System.Drawing.SystemColors.Control;
            this.universal_revision.Enabled = false;
            this.universal_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.universal_revision.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.universal_revision.Location = new System.Drawing.Point(110, 20);
            this.universal_revision.Name = "universal_revision";
            this.universal_revision.Size = new System.Drawing.Size(170, 21);
            this.universal_revision.TabIndex = 17;
            this.universal_revision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lbl_transmitter_revision = new System.Windows.Forms.Label();
            this.lbl_transmitter_revision.AutoSize = true;
            this.lbl_transmitter_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_transmitter_revision.ForeColor = System.Drawing.Color.Black;
            this.lbl_transmitter_revision.Location = new System.Drawing.Point(10, 50);
            this.lbl_transmitter_revision.Name = "lbl_transmitter_revision";
            this.lbl_transmitter_revision.Size = new System.Drawing.Size(60, 15);
            this.lbl_transmitter_revision.TabIndex = 18;
            this.lbl_transmitter_revision.Text = "Device Rev.";

            this.pic_transmitter_revision = new System.Windows.Forms.PictureBox();
            this.pic_transmitter_revision.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_transmitter_revision.ErrorImage = (System.Drawing.Image)null;
            this.pic_transmitter_revision.InitialImage = (System.Drawing.Image)null;
            this.pic_transmitter_revision.Location = new System.Drawing.Point(95, 50);
            this.pic_transmitter_revision.Name = "pic_transmitter_revision";
            this.pic_transmitter_revision.Size = new System.Drawing.Size(15, 15);
            this.pic_transmitter_revision.TabIndex = 18;
            this.pic_transmitter_revision.TabStop = false;
            
            this.transmitter_revision = new System.Windows.Forms.TextBox();
            this.transmitter_revision.BackColor = System.Drawing.SystemColors.Control;
            this.transmitter_revision.Enabled = false;
            this.transmitter_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transmitter_revision.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.transmitter_revision.Location = new System.Drawing.Point(110, 50);
            this.transmitter_revision.Name = "transmitter_revision";
            this.transmitter_revision.Size = new System.Drawing.Size(170, 21);
            this.transmitter_revision.TabIndex = 19;
            this.transmitter_revision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            
            this.lbl_hardware_revision = new System.Windows.Forms.Label();
            this.lbl_hardware_revision.AutoSize = true;
            this.lbl_hardware_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_hardware_revision.ForeColor = System.Drawing.Color.Black;
            this.lbl_hardware_revision.Location = new System.Drawing.Point(10, 80);
            this.lbl_hardware_revision.Name = "lbl_hardware_revision";
            this.lbl_hardware_revision.Size = new System.Drawing.Size(60, 15);
            this.lbl_hardware_revision.TabIndex = 20;
            this.lbl_hardware_revision.Text = "Hardware Rev.";

            this.pic_hardware_revision = new System.Windows.Forms.PictureBox();
            this.pic_hardware_revision.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_hardware_revision.ErrorImage = (System.Drawing.Image)null;
            this.pic_hardware_revision.InitialImage = (System.Drawing.Image)null;
            this.pic_hardware_revision.Location = new System.Drawing.Point(95, 80);
            this.pic_hardware_revision.Name = "pic_hardware_revision";
            this.pic_hardware_revision.Size = new System.Drawing.Size(15, 15);
            this.pic_hardware_revision.TabIndex = 20;
            this.pic_hardware_revision.TabStop = false;

            this.hardware_revision = new System.Windows.Forms.TextBox();
            this.hardware_revision.BackColor = System.Drawing.SystemColors.Control;
            this.hardware_revision.Enabled = false;
            this.hardware_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hardware_revision.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.hardware_revision.Location = new System.Drawing.Point(110, 80);
            this.hardware_revision.Name = "hardware_revision";
            this.hardware_revision.Size = new System.Drawing.Size(170, 21);
            this.hardware_revision.TabIndex = 21;
            this.hardware_revision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lbl_software_revision = new System.Windows.Forms.Label();
            this.lbl_software_revision.AutoSize = true;
            this.lbl_software_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_software_revision.ForeColor = System.Drawing.Color.Black;
            this.lbl_software_revision.Location = new System.Drawing.Point(10, 110);
            this.lbl_software_revision.Name = "lbl_software_revision";
            this.lbl_software_revision.Size = new System.Drawing.Size(60, 15);
            this.lbl_software_revision.TabIndex = 22;
            this.lbl_software_revision.Text = "Software Rev.";

            this.pic_software_revision = new System.Windows.Forms.PictureBox();
            this.pic_software_revision.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pic_software_revision.ErrorImage = (System.Drawing.Image)null;
            this.pic_software_revision.InitialImage = (System.Drawing.Image)null;
            this.pic_software_revision.Location = new System.Drawing.Point(95, 110);
            this.pic_software_revision.Name = "pic_software_revision";
            this.pic_software_revision.Size = new System.Drawing.Size(15, 15);
            this.pic_software_revision.TabIndex = 22;
            this.pic_software_revision.TabStop = false;

            this.software_revision = new System.Windows.Forms.TextBox();
            this.software_revision.BackColor = System.Drawing.SystemColors.Control;
            this.software_revision.Enabled = false;
            this.software_revision.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.software_revision.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.software_revision.Location = new System.Drawing.Point(110, 110);
            this.software_revision.Name = "software_revision";
            this.software_revision.Size = new System.Drawing.Size(170, 21);
            this.software_revision.TabIndex = 23;
            this.software_revision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            //group-box for revision
            this.device_information_revisions_menu = new System.Windows.Forms.GroupBox();
            this.device_information_revisions_menu.Controls.Add(this.lbl_universal_revision);
            this.device_information_revisions_menu.Controls.Add(this.pic_universal_revision);
            this.device_information_revisions_menu.Controls.Add(this.universal_revision);

            this.device_information_revisions_menu.Controls.Add(this.lbl_transmitter_revision);
            this.device_information_revisions_menu.Controls.Add(this.pic_transmitter_revision);
            this.device_information_revisions_menu.Controls.Add(this.transmitter_revision);

            this.device_information_revisions_menu.Controls.Add(this.lbl_hardware_revision);
            this.device_information_revisions_menu.Controls.Add(this.pic_hardware_revision);
            this.device_information_revisions_menu.Controls.Add(this.hardware_revision);

            this.device_information_revisions_menu.Controls.Add(this.lbl_software_revision);
            this.device_information_revisions_menu.Controls.Add(this.pic_software_revision);
            this.device_information_revisions_menu.Controls.Add(this.software_revision);

            this.device_information_revisions_menu.Enabled = true;
            this.device_information_revisions_menu.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.device_information_revisions_menu.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.device_information_revisions_menu.Location = new System.Drawing.Point(310, 10);
            this.device_information_revisions_menu.Name = "device_information_revisions_menu";
            this.device_information_revisions_menu.Size = new System.Drawing.Size(290, 140);
            this.device_information_revisions_menu.TabIndex = 1;
            this.device_information_revisions_menu.Text = "Revisions";
            this.device_information_revisions_menu.Visible = true;

            //device information tab page
            this.device_information_page_menu = new System.Windows.Forms.TabPage();
            this.device_information_page_menu.BackColor = System.Drawing.Color.White;
            this.device_information_page_menu.Controls.Add(this.date);
            this.device_information_page_menu.Controls.Add(this.device_information_identification_menu);
            this.device_information_page_menu.Controls.Add(this.device_information_revisions_menu);

            this.device_information_page_menu.Font = new System.Drawing.Font("Calibri Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.device_information_page_menu.ForeColor = System.Drawing.Color.FromArgb(124, 23, 62);
            this.device_information_page_menu.Location = new System.Drawing.Point(0, 0);
            this.device_information_page_menu.Name = "device_information_page_menu";
            this.device_information_page_menu.Padding = new System.Windows.Forms.Padding(3);
            this.device_information_page_menu.Size = new System.Drawing.Size(100, 100);
            this.device_information_page_menu.TabIndex = 0;
            this.device_information_page_menu.Text = strFormName;

            //tab control
            this.tcDeviceInformationMenu = new System.Windows.Forms.TabControl();
            this.tcDeviceInformationMenu.Controls.Add(this.device_information_page_menu);
            this.tcDeviceInformationMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDeviceInformationMenu.Enabled = true;
            this.tcDeviceInformationMenu.SelectedIndex = 0;
            this.tcDeviceInformationMenu.Visible = true;

            //Main Form
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::DtmUserInterface.Properties.Resources.DTM_Offline;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.tcDeviceInformationMenu);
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
            // The ref parameters are only read; this class keeps its own copies of the button
            // references.
            this.mBtnOverviewMenu = btnOverview;
            this.mBtnConfigurationMenu = btnConfigure;
            this.mBtnDeviceInfoMenu = btnDeviceInfo;
            this.mBtnUpload = btnUpload;
            this.mBtnDownload = btnDownload;
        }

        /// <summary>
        /// Toggles only the Overview, Configuration and Device Info buttons; Upload and Download
        /// are left as they are. RefMenus must run first, or these field reads throw
        /// NullReferenceException.
        /// </summary>
        private void EnDisableMenus(bool setEnDis)
        {
            this.mBtnOverviewMenu.Enabled = setEnDis;
            this.mBtnConfigurationMenu.Enabled = setEnDis;
            this.mBtnDeviceInfoMenu.Enabled = setEnDis;
        }

        public void SetVisibility(Boolean ctrlVisible)
        {
            this.Visible = ctrlVisible;
        }

        public void SetImageFolderPath(String imageFolderPath)
        {
            mImageFolderPath = imageFolderPath;
        }

        /// <summary>
        /// Called by both constructors after InitializeComponent; it attaches no handlers.
        /// </summary>
        private void SetCustomEventHandlers()
        {
        }

        public void LoadDefaultConfiguration()
        {
        }

        /// <summary>
        /// Returns the current text of the box matching paramName. The match is case-sensitive:
        /// "TAG" returns tag.Text, while "tag" or an unknown name falls through and returns
        /// String.Empty.
        /// </summary>
        public String GetUserInputValueForUploadingToDevice(String paramName)
        {
            String retval = String.Empty;

            switch(paramName)
            {
                case "TAG":
                    retval = tag.Text;
                    break;
                case "LONGTAG":
                    retval = longTag.Text;
                    break;
                case "FINAL_ASSEMBLY_NUMBER":
                    retval = final_assembly_number.Text;
                    break;
                case "DATE":
                    retval = date.Text;
                    break;
                case "DESCRIPTOR":
                    retval = this.descriptor.Text;
                    break;
                case "MESSAGE":
                    retval = message.Text;
                    break;
                case "UNIVERSAL_REVISION":
                    retval = universal_revision.Text;
                    break;
                case "TRANSMITTER_REVISION":
                    retval = transmitter_revision.Text;
                    break;
                case "HARDWARE_REVISION":
                    retval = hardware_revision.Text;
                    break;
                case "SOFTWARE_REVISION":
                    retval = software_revision.Text;
                    break;
            }

            return retval;
        }

        /// <summary>
        /// selectedNodeName is ignored; the inherited DevCommandList is returned for any node.
        /// </summary>
        public List<DevCmd> GetDevCommandList(string selectedNodeName)
        {
            return DevCommandList;
        }

        /// <summary>
        /// Fetches this group's parameter list and hands each entry with its box to the base
        /// helper, which does the update. Names without a case are skipped. A null list means
        /// nothing changes. The list is reset to null afterwards, so every call fetches a fresh
        /// one.
        /// </summary>
        public void UpdateChildFormAfterGettingDataFromDevice(ref UserInterfaceParameters userInterfaceParams)
        {
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParams);
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    switch (ip.name)
                    {
                        case "TAG":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, tag);
                            break;
                        case "LONGTAG":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, longTag);
                            break;
                        case "FINAL_ASSEMBLY_NUMBER":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, final_assembly_number);
                            break;
                        case "DATE":
                            // DATE is updated like the visible fields even though its box is
                            // hidden.
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, date);
                            break;
                        case "DESCRIPTOR":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, this.descriptor);
                            break;
                        case "MESSAGE":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, message);
                            break;
                        case "UNIVERSAL_REVISION":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, universal_revision);
                            break;
                        case "TRANSMITTER_REVISION":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, transmitter_revision);
                            break;
                        case "HARDWARE_REVISION":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, hardware_revision);
                            break;
                        case "SOFTWARE_REVISION":
                            UpdateValueTextBoxAfterGettingDataFromDevice(ip, software_revision);
                            break;
                    }
                }
                includeParamList = null;
            }
        }

        /// <summary>
        /// Same routing as the device update, but also passes each row's status picture and the
        /// shared tooltip to the base helper.
        /// </summary>
        public void UpdateUI(ref UserInterfaceParameters userInterfaceParams)
        {
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParams);
            if (includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    switch (ip.name)
                    {
                        case "TAG":
                            UpdateTagAndCommandListTextBox(ip, tag, pic_tag, toolTipControl);
                            break;
                        case "LONGTAG":
                            UpdateTagAndCommandListTextBox(ip, longTag, pic_longTag, toolTipControl);
                            break;
                        case "FINAL_ASSEMBLY_NUMBER":
                            UpdateTagAndCommandListTextBox(ip, final_assembly_number, pic_final_assembly_number, toolTipControl);
                            break;
                        case "DATE":
                            // The date row has no picture or tooltip, so null is passed and the
                            // tooltip argument is left out.
                            UpdateTagAndCommandListTextBox(ip, date, null);
                            break;
                        case "DESCRIPTOR":
                            UpdateTagAndCommandListTextBox(ip, descriptor, pic_descriptor, toolTipControl);
                            break;
                        case "MESSAGE":
                            UpdateTagAndCommandListTextBox(ip, message, pic_message, toolTipControl);
                            break;
                        case "UNIVERSAL_REVISION":
                            UpdateTagAndCommandListTextBox(ip, universal_revision, pic_universal_revision, toolTipControl);
                            break;
                        case "TRANSMITTER_REVISION":
                            UpdateTagAndCommandListTextBox(ip, transmitter_revision, pic_transmitter_revision, toolTipControl);
                            break;
                        case "HARDWARE_REVISION":
                            UpdateTagAndCommandListTextBox(ip, hardware_revision, pic_hardware_revision, toolTipControl);
                            break;
                        case "SOFTWARE_REVISION":
                            UpdateTagAndCommandListTextBox(ip, software_revision, pic_software_revision, toolTipControl);
                            break;
                    }
                }
                includeParamList = null;
            }
            // Cleared even when the list was null, so UpdateTagAndCommandList does nothing after
            // the first UpdateUI call.
            IsFirstTime = false;
        }

        /// <summary>
        /// Works only while IsFirstTime is true, i.e. before UpdateUI has finished once. It asks
        /// the main form for the command named parameterName. If one is found, it is stored in the
        /// box's Tag and its cmd is added to the command list. A null result is skipped.
        /// </summary>
        public void UpdateTagAndCommandList(String parameterName, TextBox cbObject)
        {
            if (IsFirstTime)
            {
                DevCmd tempDevCmd = dtmMainFormObj.GetDevCommand(parameterName);
                if (tempDevCmd != null)
                {
                    cbObject.Tag = tempDevCmd;
                    AddToCommandList(tempDevCmd.cmd);
                }
            }
        }

        /// <summary>
        /// Copies each box's current text into the matching IncludedParam value, then passes that
        /// box to UpdatePreviousValue.
        /// </summary>
        public void SaveToUserInterfaceParams(ref UserInterfaceParameters userInterfaceParameters)
        {            
            includeParamList = GetIncludeParamListForGroup(strFormName, userInterfaceParameters);
            if( includeParamList != null)
            {
                foreach (IncludedParam ip in includeParamList)
                {
                    switch (ip.name)
                    {
                        case "TAG":
                            ip.value = tag.Text;
                            UpdatePreviousValue(tag);
                            break;
                        case "LONGTAG":
                            ip.value = longTag.Text;
                            UpdatePreviousValue(longTag);
                            break;
                        case "FINAL_ASSEMBLY_NUMBER":
                            ip.value = final_assembly_number.Text;
                            UpdatePreviousValue(final_assembly_number);
                            break;
                        case "DATE":
                            ip.value = date.Text;
                            UpdatePreviousValue(date);
                            break;
                        case "DESCRIPTOR":
                            ip.value = this.descriptor.Text;
                            UpdatePreviousValue(this.descriptor);
                            break;
                        case "MESSAGE":
                            ip.value = message.Text;
                            UpdatePreviousValue(message);
                            break;
                        case "UNIVERSAL_REVISION":
                            ip.value = universal_revision.Text;
                            UpdatePreviousValue(universal_revision);
                            break;
                        case "TRANSMITTER_REVISION":
                            ip.value = transmitter_revision.Text;
                            UpdatePreviousValue(transmitter_revision);
                            break;
                        case "HARDWARE_REVISION":
                            ip.value = hardware_revision.Text;
                            UpdatePreviousValue(hardware_revision);
                            break;
                        case "SOFTWARE_REVISION":
                            ip.value = software_revision.Text;
                            UpdatePreviousValue(software_revision);
                            break;
                    }
                }
                includeParamList = null;
                // Runs only when a parameter list was found, after every box has been saved.
                UpdateTreeNodeImageIndex();
            }
        }

        /// <summary>
        /// Has no effect for this page.
        /// </summary>
        public void ImagesResponseOnCommit()
        {
        }

    }   // end of class
}       // end of namespace
