/*
 * Runtime-callable wrapper for a virtual network COM object that exposes only its identifier.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ComVisible(true), ComImport()]
    [Guid("9B8E2EF9-28B2-4E8E-907F-F7050DB0FFB8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VMVirtualNetworkClass : IVMVirtualNetwork, VMVirtualNetwork {
        
        /// <summary>
        /// The identifier comes back as a VARIANT in an out object, not as an int like the adapter
        /// and serial port identifiers, so callers have to check its runtime type.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(0x41)]
        public virtual extern void _ID([MarshalAs(UnmanagedType.Struct)]out object virtualNetworkID);
    }
}
