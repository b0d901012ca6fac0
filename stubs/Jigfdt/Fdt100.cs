// Stand-in for the FDT 1.2 interop types of Jigfdt.Fdt100 (outside code that the FDT frame and its
// interop assembly supply): only the members this DTM calls or implements.
namespace Jigfdt.Fdt100
{
    public interface IDtm
    {
        bool Environment(string systemTag, IFdtContainer container);
        bool InitNew(string deviceType);
        bool Config(string userInfo);
        bool SetCommunication(IFdtCommunication communication);
        bool PrepareToReleaseCommunication();
        bool ReleaseCommunication();
        bool PrepareToDelete();
        bool PrepareToRelease();
        bool SetLanguage(int languageId);
        string GetFunctions(string operationState);
        bool InvokeFunctionRequest(string invokeId, string functionCall);
        bool PrivateDialogEnabled(bool enabled);
    }

    public interface IDtmInformation
    {
        string GetInformation();
    }

    public interface IDtmActiveXInformation
    {
        string GetActiveXGuid(string functionCall);
        string GetActiveXProgId(string functionCall);
    }

    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);
        bool SetParameters(string parameterPath, string xmlDocument);
    }

    public interface IDtmDocumentation
    {
        string GetDocumentation(string functionCall);
    }

    public interface IDtmOnlineParameter
    {
        bool CancelAction(string invokeId);
        bool DownloadRequest(string invokeId, string parameterPath);
        bool UploadRequest(string invokeId, string parameterPath);
    }

    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);
        bool PrepareToRelease();
    }

    public interface IDtmApplication
    {
        bool ExitApplication(string invokeId);
        bool StartApplication(string invokeId, string functionCall, string windowTitle);
    }

    public interface IFdtActiveX
    {
        bool CloseActiveXControlRequest(string invokeId);
        bool OpenActiveXControlRequest(string systemTag, string functionCall);
    }

    public interface IFdtContainer
    {
        string GetXmlSchemaPath();
        bool LockDataSet(string systemTag);
        bool UnlockDataSet(string systemTag);
    }

    public interface IDtmEvents
    {
        void OnDownloadFinished(string invokeId, bool success);
        void OnErrorMessage(string systemTag, string errorMessage);
        void OnFunctionChanged(string systemTag);
        void OnInvokedFunctionFinished(string invokeId, bool success);
        void OnOnlineStateChanged(string systemTag, bool online);
        void OnPreparedToRelease(string systemTag);
        void OnPreparedToReleaseCommunication(string systemTag);
        void OnProgress(string systemTag, string title, short percent, bool show);
        void OnUploadFinished(string invokeId, bool success);
    }

    public interface IDtmAuditTrailEvents
    {
        bool OnStartTransaction(string systemTag);
        bool OnEndTransaction(string systemTag);
    }

    public interface IFdtEvents
    {
        void OnChildParameterChanged(string systemTag);
        void OnLockDataSet(string systemTag, string userName);
        void OnParameterChanged(string systemTag, string parameter);
        bool OnUnlockDataSet(string systemTag, string userName);
    }

    public interface IFdtCommunication
    {
        string GetSupportedProtocols();
        bool ConnectRequest(IFdtCommunicationEvents callback, string invokeId, string protocolId, string xmlDocument);
        bool DisconnectRequest(string invokeId, string xmlDocument);
        bool TransactionRequest(string invokeId, string xmlDocument);
    }

    public interface IFdtCommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, string response);
        void OnDisconnectResponse(string invokeId, string response);
        void OnTransactionResponse(string invokeId, string response);
    }
}
