/*
 * Runtime-callable wrapper for a network adapter COM object, whose calls pass straight through to
 * COM. AttachToVirtualNetwork takes a VMVirtualNetwork interface pointer, while
 * DetachFromVirtualNetwork takes nothing, so a detach needs no reference to the network being
 * left.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ComVisible(true), ComImport()]
    [Guid("620E38FD-249E-4E03-9367-ACDE5D17D267")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VMNetworkAdapterClass : IVMNetworkAdapter, VMNetworkAdapter {
        
        /// <summary>
        /// Hands back the adapter's numeric identifier through an out int rather than a return
        /// value.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(0x41)]
        public virtual extern void _ID(out int identifier);
        
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AttachToVirtualNetwork([In()][MarshalAs(UnmanagedType.Interface)]VMVirtualNetwork virtualNetwork);
        
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DetachFromVirtualNetwork();
    }
}
