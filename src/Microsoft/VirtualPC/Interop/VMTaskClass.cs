/*
 * Runtime-callable wrapper for a task COM object, implementing VMTask, the type that
 * VMVirtualMachineClass returns from its lifecycle calls.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ComVisible(true), ComImport()]
    [Guid("0747074D-4BFC-49F8-9AAB-C926E11B756D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VMTaskClass : IVMTask, VMTask {
        
        /// <summary>
        /// timeout goes to the COM object unchanged as an int, with no range check on this side.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitForCompletion([In()]int timeout);
        
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cancel();
    }
}
