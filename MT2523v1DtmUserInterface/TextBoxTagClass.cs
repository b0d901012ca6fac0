using System.Windows.Forms;
using FdtXmler.Communication;

namespace DtmUserInterface
{
    /// <summary>
    /// Tag of an input control: its device commands, tool tip, edit state and the picture box that shows it.
    /// </summary>
    public class TextBoxTagClass
    {
        private DevCmd deviceCommand;
        private string value;

        /// <summary>
        /// CurrentValue starts as an empty string rather than null, while PreviousUserInput stays
        /// null until something sets it.
        /// </summary>
        public TextBoxTagClass(DevCmd deviceCommand, string value, string description, PictureBox pb)
        {
            this.deviceCommand = deviceCommand;
            this.value = value;
            ToolTipString = description;
            EditablePicture = pb;
            CurrentValue = string.Empty;
        }

        public DevCmd DeviceCommandWrite { get; set; }

        public string CurrentValue { get; set; }

        public string PreviousUserInput { get; set; }

        public PictureBox EditablePicture { get; set; }

        public bool Edited { get; set; }

        public string ToolTipString { get; set; }
    }

    /// <summary>
    /// Tag of a combo box, with the NumericUpDown and picture box that its selection enables.
    /// </summary>
    public class ComboBoxTagClass : TextBoxTagClass
    {
        /// <summary>
        /// Both controls are stored as given and may be null; every other argument goes to the base
        /// constructor.
        /// </summary>
        public ComboBoxTagClass(NumericUpDown upDownControl, PictureBox pictureBoxControl, DevCmd deviceCommand, string value, string description, PictureBox pb)
            : base(deviceCommand, value, description, pb)
        {
            UpDownControl = upDownControl;
            PictureBoxControl = pictureBoxControl;
        }

        public NumericUpDown UpDownControl { get; set; }

        public PictureBox PictureBoxControl { get; set; }
    }
}
