using System.Runtime.InteropServices;
namespace RichColorLib {
[ComImport, Guid("11111111-2222-3333-4444-555555555554"), CoClass(typeof(ProofCtrlClass))] public interface ProofCtrl { }
public class ProofCtrlClass : ProofCtrl { }
[ComImport, Guid("11111111-2222-3333-4444-555555555555"), CoClass(typeof(ProofFormClass))] public interface ProofForm { }
public class ProofFormClass : ProofForm { }
}
