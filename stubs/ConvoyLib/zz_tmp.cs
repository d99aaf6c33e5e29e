using System.Runtime.InteropServices;
namespace ConvoyLib {
[ComImport, Guid("11111111-2222-3333-4444-555555555551"), CoClass(typeof(OraOCIClass))] public interface OraOCI { }
public class OraOCIClass : OraOCI { }
public interface IOraOCIDyn { }
[ComImport, Guid("11111111-2222-3333-4444-555555555552"), CoClass(typeof(OraOCIDynClass))] public interface OraOCIDyn : IOraOCIDyn { }
public class OraOCIDynClass : OraOCIDyn { }
[ComImport, Guid("11111111-2222-3333-4444-555555555553"), CoClass(typeof(BindCtrlClass))] public interface BindCtrl { }
public class BindCtrlClass : BindCtrl { }
}
