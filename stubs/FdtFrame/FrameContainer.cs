// Stand-in for the FDT frame application (host program): the container that creates the DTM, walks the
// FDT life cycle, answers its events (both copies of IDtmEvents: the interop one and the DTM user
// interface's own, as one COM object answers both by IID) and keeps its data set in a property bag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Threading;
using System.Xml;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

namespace FdtFrame
{
    public class FrameContainer : IFdtContainer, IDtmEvents, IDtmAuditTrailEvents
    {
        public const string SystemTag = "MT2523_1";

        /// <summary>
        /// The container, answering also the user interface's own embedded copy of IDtmEvents. Mono has no COM
        /// type equivalence and C# cannot name an embedded interop type, so a subclass adds that interface at run time.
        /// </summary>
        public static FrameContainer Create()
        {
            Type uiEvents = typeof(DtmUserInterface.DtmMain).Assembly.GetType("Jigfdt.Fdt100.IDtmEvents");
            TypeBuilder type = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("FrameContainerCom"), AssemblyBuilderAccess.Run)
                .DefineDynamicModule("FrameContainerCom").DefineType("FrameContainerCom", TypeAttributes.Public, typeof(FrameContainer));
            type.AddInterfaceImplementation(uiEvents);
            return (FrameContainer)Activator.CreateInstance(type.CreateType());
        }

        /// <summary>
        /// What reached the frame, in order, e.g. "OnOnlineStateChanged True".
        /// </summary>
        public readonly List<string> Events = new List<string>();

        /// <summary>
        /// The percentages the DTM reported with OnProgress, in order.
        /// </summary>
        public readonly List<short> Progress = new List<short>();

        public static string DeviceTypeDocument(string dtmInformation)
        {
            XmlDocument information = new XmlDocument();
            information.LoadXml(dtmInformation);
            XmlNode deviceType = information.GetElementsByTagName("DtmDeviceType", "x-schema:FDTDataTypesSchema.xml")[0];
            return "<FDT xmlns=\"x-schema:DTMInitSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">" + deviceType.OuterXml + "</FDT>";
        }

        public static string UserInformationDocument(string userLevel)
        {
            return "<FDT xmlns=\"x-schema:FDTUserInformationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">"
                + "<FDTUserInformation userLevel=\"" + userLevel + "\" oemService=\"0\" administrator=\"0\" /></FDT>";
        }

        /// <summary>
        /// Creates a new DTM instance and takes it through the FDT life cycle to its communication.
        /// </summary>
        public FDTInterfaces.BOInterface CreateDtm(IFdtCommunication channel)
        {
            FDTInterfaces.BOInterface dtm = new FDTInterfaces.BOInterface();
            ((UCOMIPersistPropertyBag)dtm).InitNew();
            IDtm idtm = dtm;
            idtm.Environment(SystemTag, this);
            idtm.InitNew(DeviceTypeDocument(((IDtmInformation)dtm).GetInformation()));
            idtm.Config(UserInformationDocument("planningEngineer"));
            idtm.SetCommunication(channel);
            return dtm;
        }

        /// <summary>
        /// Releases the DTM in FDT order: its communication first, once the device is disconnected.
        /// </summary>
        public void ReleaseDtm(IDtm dtm)
        {
            if (dtm.PrepareToReleaseCommunication())
                Pump(() => Events.Contains("OnOnlineStateChanged False"), TimeSpan.FromSeconds(5));
            dtm.ReleaseCommunication();
            dtm.PrepareToRelease();
        }

        /// <summary>
        /// Runs the WPF dispatcher, where the DTM's timers and the channel's answers arrive, for one slice at least, until done or timed out.
        /// </summary>
        public static void Pump(Func<bool> done, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            do
            {
                DispatcherFrame frame = new DispatcherFrame();
                DispatcherTimer slice = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(20) };
                slice.Tick += (s, e) => { slice.Stop(); frame.Continue = false; };
                slice.Start();
                Dispatcher.PushFrame(frame);
            }
            while (!done() && DateTime.Now < end);
        }

        private bool Record(string fdtEvent)
        {
            Events.Add(fdtEvent);
            Console.WriteLine(fdtEvent);
            return true;
        }

        public string GetXmlSchemaPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas");
        }

        public bool LockDataSet(string systemTag) { return Record("LockDataSet " + systemTag); }
        public bool UnlockDataSet(string systemTag) { return Record("UnlockDataSet " + systemTag); }
        public virtual void OnApplicationClosed(string invokeId) { Record("OnApplicationClosed " + invokeId); }
        public void OnDownloadFinished(string invokeId, bool success) { Record("OnDownloadFinished " + success); }
        public void OnErrorMessage(string systemTag, string errorMessage) { Record("OnErrorMessage " + errorMessage); }
        public void OnFunctionChanged(string systemTag) { Record("OnFunctionChanged"); }
        public void OnInvokedFunctionFinished(string invokeId, bool success) { Record("OnInvokedFunctionFinished " + invokeId); }
        public void OnOnlineStateChanged(string systemTag, bool online) { Record("OnOnlineStateChanged " + online); }
        public void OnPreparedToRelease(string systemTag) { Record("OnPreparedToRelease"); }
        public void OnPreparedToReleaseCommunication(string systemTag) { Record("OnPreparedToReleaseCommunication"); }
        public void OnProgress(string systemTag, string title, short percent, bool show) { Progress.Add(percent); }
        public void OnUploadFinished(string invokeId, bool success) { Record("OnUploadFinished " + success); }
        public bool OnStartTransaction(string systemTag) { return Record("OnStartTransaction " + systemTag); }
        public bool OnEndTransaction(string systemTag) { return Record("OnEndTransaction " + systemTag); }
    }

    /// <summary>
    /// The frame's storage of one DTM's data set.
    /// </summary>
    public class PropertyBag : UCOMIPropertyBag
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void Read(string propName, out object value, UCOMIErrorLog errorLog)
        {
            Values.TryGetValue(propName, out value);
        }

        public void Write(string propName, ref object value)
        {
            Values[propName] = value;
        }
    }
}
