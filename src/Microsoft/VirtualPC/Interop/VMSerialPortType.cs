/*
 * COM-visible enum of what a virtual serial port connects to: a host port, a text file, a named
 * pipe, or nothing.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("37E07D0A-6AEA-41A1-994F-FE134590263C")]
    public enum VMSerialPortType {
        
        vmSerialPort_HostPort = 0,
        
        vmSerialPort_TextFile = 1,
        
        vmSerialPort_NamedPipe = 2,
        
        vmSerialPort_Null = 3,
    }
}
