// Stand-in for the COM persistence interop types of Jigfdt.COMInterop (outside code): only the members
// this DTM calls or implements.
namespace Jigfdt.COMInterop
{
    public interface UCOMIErrorLog
    {
    }

    public interface UCOMIPropertyBag
    {
        void Read(string propName, out object value, UCOMIErrorLog errorLog);
        void Write(string propName, ref object value);
    }

    public interface UCOMIPersist
    {
        void GetClassID(out System.Guid classId);
    }

    public interface UCOMIPersistPropertyBag
    {
        void GetClassID(out System.Guid classId);
        void InitNew();
        void Load(UCOMIPropertyBag propBag, UCOMIErrorLog errorLog);
        void Save(UCOMIPropertyBag propBag, bool clearDirty, bool saveAllProperties);
    }
}
