using System;
using System.Collections.Generic;
using FdtXmler.Communication;

namespace GenericBO
{
    /// <summary>
    /// Interface that must be implemented by all
    /// the generic proxy objects for parameters.
    /// </summary>
    public interface IGenPO
    {
        /// <summary>
        /// This method is Called by GenericBO interface on
        /// its IGenbo.Attach() method.
        /// This method is called by Generic BO once the device
        /// online status gets changed.
        /// </summary>
        void OnlineStateChanged(Boolean bonline);

        /// <summary>
        /// This method is Called by GenericBO interface on
        /// its IGenbo.Attach() method.
        /// This method returns the control's prog id.
        /// </summary>
        string GetActiveXProgID();

        /// <summary>
        /// Returns List&lt;object&gt;, so callers must cast each entry to its real type.
        /// </summary>
        List<object> SetParameters();

        /// <summary>
        /// Overload taking only a command number; the overload with an index below serves transient
        /// entries.
        /// </summary>
        void UpdateUI(int commandNumber);

        /// <summary>
        /// Both objects are passed by ref, so an implementation may replace the caller's
        /// references, not only change their contents.
        /// </summary>
        void InitialiseUIData(ref GenFDTDTMDeviceParameters fdtdtmDevParams,
            ref UserInterfaceParameters userInterfaceParams, bool loadDefaultValues);

        /// <summary>
        /// Dependent module will update the status of connection
        /// </summary>
        /// <param name="status">True : connected. False : not connected</param>
        void UpdateConnectionStatus(Boolean status);

        void ApplySettings();

        string GetUserInputForUploadingToDevice(string paramaterName, Int32 commandNumber);

        /// <summary>
        /// Overloaded method
        /// Added for transient index
        /// </summary>
        void UpdateUI(int commandNumber, int index);
    }
}
