/*
 * Two plain holder classes pair an application name with a command: ApplicationInformation keeps a
 * whole DevCmd, while ApplicationCommandInformation keeps only an int write command. Neither
 * checks its input, so a null name or command is stored and returned as given.
 */
using System.Windows.Forms;
using CallBacks;
using FdtXmler.Communication;

namespace DtmUserInterface
{
    /// <summary>
    /// Class is used to hold the application name and DevCmd information
    /// </summary>
    public class ApplicationInformation
    {
        string strApplication;
        DevCmd devCommand;
        public ApplicationInformation(string appName, DevCmd cmd)
        {
            strApplication = appName;
            devCommand = cmd;
        }
        /// <summary>
        /// Membervariable for the application name
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return strApplication;
            }
            set
            {
                strApplication = value;
            }
        }
        /// <summary>
        /// The setter can replace the command given to the constructor at any time.
        /// </summary>
        public DevCmd DevCommand
        {
            get
            {
                return devCommand;
            }
            set
            {
                devCommand = value;
            }
        }
    }

    /// <summary>
    /// Like ApplicationInformation, but it carries just an int command value instead of a DevCmd.
    /// </summary>
    public class ApplicationCommandInformation {

        string strApplication;
        /// <summary>
        /// No range is enforced, so any int, including zero or a negative value, is kept and
        /// returned by WriteDevCommand.
        /// </summary>
        int writeCommand;

        public ApplicationCommandInformation(string appName, int cmd) {
            strApplication = appName;
            writeCommand = cmd;
        }
        public string ApplicationName {
            get {
                return strApplication;
            }
            set {
                strApplication = value;
            }
        }
        public int WriteDevCommand {
            get {
                return writeCommand;
            }
            set {
                writeCommand = value;
            }
        }
    }
}
