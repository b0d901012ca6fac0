using System;
using System.Collections.Generic;
using System.Linq;
using FdtXmler.Communication;

namespace GenericBO
{
    /// <summary>
    /// Interface that Generic GUI Control must use
    /// to communicate to Generic BO.
    /// </summary>
    public interface IGenbo
    {
        /// <summary>
        /// The UI Control must call this method to register with
        /// Generic BO and get the notifications.
        /// </summary>
        /// <param name="GenpoObj">Object of the messenger parent</param>
        /// <param name="activexid">progid + an unique number</param>
        /// <param name="container">ganeric sever object</param>
        void Attach(object GenpoObj, ref string activexid, ref object container);

        /// <summary>
        /// The UI Control must call this method to detach/ stop notifications
        /// from the Generic BO.
        /// </summary>
        void Detach(string activexid);

        /// <summary>
        /// returns the system tag based on the communication providers
        /// </summary>
        void GetSystemTag(out string systemtag);

        /// <summary>
        /// mehtod to send the registry path to the device Explorer Environment
        /// </summary>
        void Getregpath(out string regpath);

        void InitialiseUIData();

        Boolean GetOnlinestatus(string systemTag);

        void SetCancelButtonClicked(Boolean status);

        /// <summary>
        /// The two overloads differ only in list element type, so a bare null argument is ambiguous
        /// and will not compile without a cast.
        /// </summary>
        Boolean Upload(List<Int32> commandList);

        Boolean Upload(List<DevCmd> commandList);

        Boolean Download(List<Int32> commandList);

        Boolean DownloadSingleCommand(Int32 command);

        /// <summary>
        /// Same as the single-argument form, with a transient index added.
        /// </summary>
        Boolean DownloadSingleCommand(Int32 command, Int32 transIndex);

        /// <summary>
        /// All three strings are ref, so callers must assign them before the call; the
        /// implementation may overwrite them.
        /// </summary>
        void GetCommandResponse(Int32 command, ref string deviceStatus, ref string responseCode, ref string commData);

        string GetUserLevel();
    }
}
