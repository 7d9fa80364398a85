/*
 * Runtime-callable wrapper for a mouse device COM object: ComImport makes the Guid the class
 * identifier, and the runtime forwards each extern method to the COM object through the interfaces
 * the class lists, with the DispId used for late-bound calls. Every method picks its button with a
 * VMMouseButton value.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ComVisible(true), ComImport()]
    [Guid("B78D8052-B722-4F7A-850E-2AEB1E747AA6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VMMouseDeviceClass : IVMMouse, VMMouseDevice {
        
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetButton([In][ComAliasName("Microsoft.VirtualPC.Interop.VMMouseButton")] VMMouseButton buttonIndex);
        
        /// <summary>
        /// down is a plain bool, true for pressed and false for released, the same form GetButton
        /// returns.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetButton([In][ComAliasName("Microsoft.VirtualPC.Interop.VMMouseButton")] VMMouseButton buttonIndex, [In()] bool down);
        
        /// <summary>
        /// Click takes only the button, unlike SetButton, which also needs the held state.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Click([In][ComAliasName("Microsoft.VirtualPC.Interop.VMMouseButton")] VMMouseButton buttonIndex);
    }
}
