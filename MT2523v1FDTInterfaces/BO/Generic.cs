/*
 * Declares shared codes and plain records for the FDT interface code. Enums cover DTM lifecycle,
 * storage and data state, bus category, application, operation phase, user level and function
 * type. Structs describe function menus, which nest through FuncList.Groups, and command
 * responses, which CommandResponseBuffer keys by string.
 */
using System.Collections.Generic;

namespace FDTInterfaces.BO
{
    public class Generic
    {
        /// <summary>
        /// Values count up from 0, so up = 0, online = 9 and zombie = 11.
        /// </summary>
        public enum DTMState
        {
            up = 0,
            newcreated,
            newenabled,
            existingcreated,
            running,
            configured,
            communicationset,
            goingonline,
            goingoffline,
            online,
            destroyed,
            zombie
        }

        public enum DTMStorageState
        {
            DTMTransient = 0,
            DTMPersistent
        }

        public enum DTMDataState
        {
            DTMdefault = 0,
            DTMvalidModified,
            DTMinvalidModified,
            DTMallDataLoaded,
            DTMzombie
        }

        public enum BusCategory
        {
            bcUnknown = 0,
            bcCustomCOM,
            bcHart,
            bcProfibusDPV1
        }

        /// <summary>
        /// The class does not initialize this field, so it is null until assigned.
        /// </summary>
        public Dictionary<string, ResponseBuffer> CommandResponseBuffer;

        public const string UUIDHart = "036D1498-387B-11D4-86E1-00E0987270B9";
        /// <summary>
        /// Each value other than zero is a distinct power of two, so values can be ORed into a
        /// mask. For example, fdtOnlineParameterize | fdtDiagnosis gives 6.
        /// </summary>
        public enum FDTApplicationId
        {
            fdtnoAppIdSelected = 0,
            fdtOfflineParameterize = 1,
            fdtOnlineParameterize = 2,
            fdtDiagnosis = 4,
            fdtManagement = 8,
            fdtObserve = 16,
            fdtForce = 32,
            fdtAssetManagement = 64,
            fdtAuditTrail = 128,
            fdtAdjustSetValue = 256,
            fdtConfiguration = 512,
            fdtOfflineCompare = 1024,
            fdtOnlineCompare = 2048
        }
        /// <summary>
        /// These are sequential codes from 0 to 4, not flags, so they should not be combined.
        /// </summary>
        public enum FDTOperationPhase
        {
            fdtnoOperationPhaseSelected = 0,
            fdtnotSupported = 1,
            fdtEngineering = 2,
            fdtCommissioning = 3,
            fdtRuntime = 4
        }
        /// <summary>
        /// Levels number 0 to 3, in the order declared.
        /// </summary>
        public enum FDTUserLevel
        {
            fdtObserver = 0,
            fdtOperator,
            fdtMaintenance,
            fdtPlanningEngineer
        }
        public enum FDTFuncTypes
        {
            fntpUserFunction = 0,
            fntpStandardFunction,
            fntpStandardDocument
        }
        

        /// <summary>
        /// This is a value type, but a copy shares the same functions and Groups dictionaries. A
        /// change made through one copy is therefore seen by the others.
        /// </summary>
        public struct FuncList
        {
            public string strfnName;
            public string strfnLabel;
            public string strfnHelp;
            public Dictionary<string, GetFuncMem> functions;
            public Dictionary<string, FuncList> Groups;
        }

        public struct GetFuncGrpMem
        {
            public string strfuncGrpName;
            public string strfuncGrpLabel;
            public string strfuncGrpHelp;
        }
        public struct GetFuncMem
        {
            public string strfuncName;
            public string strfuncLabel;
            public string strfuncHelp;
            public bool toggle;
            public bool chked;
            public bool enabled;
            public bool hidden;
            public bool separator;
            public bool HasUI;
            public long funcId;
            public long applIdmask;
            public string funcType;
        }
        /// <summary>
        /// Holds the three text parts of one command reply, stored per key in
        /// CommandResponseBuffer.
        /// </summary>
        public struct ResponseBuffer
        {
            public string CommunicationData;
            public string DeviceStatus;
            public string CommandResponse;
        }
        /// <summary>
        /// This is separate from DTMState, and its numbers differ. online is 3 here but 9 in
        /// DTMState, so casting between the two does not map states.
        /// </summary>
        public enum DeviceCmdDTMState
        {
            nocommunication = 0,
            offline,
            goingonline,
            online,
            goingoffline,
            preparedtorelease
        }
        /// <summary>
        /// Values are 0 to 2, in the order declared.
        /// </summary>
        public enum requesttype
        {
            connect = 0,
            disconnect,
            transaction
        }

    }
}
