/*
 * Runtime-callable wrapper for a virtual serial port COM object, configured in one call with a
 * VMSerialPortType and a port name.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    [ComVisible(true), ComImport()]
    [Guid("A92A74DA-D35C-4B45-86DC-321C6E28AB49")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VMSerialPortClass : IVMSerialPort, VMSerialPort {
        
        /// <summary>
        /// Type, name and connect flag travel together in one call; portName crosses as a BSTR.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Configure([In()][ComAliasName("Microsoft.VirtualPC.Interop.VMSerialPortType")]VMSerialPortType portType, [In()][MarshalAs(UnmanagedType.BStr)]string portName, [In()]bool vmConnectImmediately);
        
        /// <summary>
        /// Returns the port number through an out int rather than a return value.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(0x41)]
        public virtual extern void _ID(out int portID);
    }
}
