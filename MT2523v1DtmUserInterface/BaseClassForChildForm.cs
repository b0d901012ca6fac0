/*
 * A base user control for child forms that collects DevCmd command numbers in a public list and
 * can attach DevCmd objects to text and combo boxes as their tags.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FdtXmler.Communication;

namespace DtmUserInterface
{
    public class BaseClassForChildForm : UserControl
    {
        public List<int> commandList;

        public BaseClassForChildForm()
        {
            commandList = new List<int>();
        }

        /// <summary>
        /// Only the cmd number is kept, and a duplicate number is added again.
        /// </summary>
        public void AddCommand(DevCmd result)
        {
            commandList.Add(result.cmd);
        }

        /// <summary>
        /// The new tag overwrites any earlier Tag on the control.
        /// </summary>
        public void SetTagForTextBox(System.Windows.Forms.TextBox controlName, DevCmd result)
        {
            controlName.Tag = result;
        }

        public void SetTagForComboBox(System.Windows.Forms.ComboBox controlName, DevCmd result)
        {
            controlName.Tag = result;
        }

    }
}
