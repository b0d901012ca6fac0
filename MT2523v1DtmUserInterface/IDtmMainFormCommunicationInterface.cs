using System.Windows.Forms;
using FdtXmler.Communication;

namespace DtmUserInterface
{
    // A kell hogy itt legyen, mert egyébként nem a felhasználói felület dll-ről nem tudja a dtm metaadatokat lekérni.
    public interface IDtmMainFormCommunicationInterface
    {
        void SendMethodCommand(int writeCommandNumber);
        DevCmd GetDevCommand(string devParamName);
        /// <summary>
        /// Read and write commands are looked up separately for the same device parameter name.
        /// </summary>
        DevCmd GetWriteDevCommand(string devParamName);
        TreeNode GetTreeNode(string formName);
        void SendReadCommandsWithInterval();
    }
}
