/*
 * COM-visible enum of events a virtual machine can raise, from state and configuration changes to
 * guest shutdown, logoff and low disk space.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("E6AD021D-4C84-420D-A0FC-A7BD19250949")]
    public enum VMVirtualMachineEvents {
        
        /// <summary>
        /// Numbering starts at 1 and runs to 12 with no gaps, so 0, the default value, names no
        /// event.
        /// </summary>
        vmVirtualMachineEvent_StateChanged = 1,
        
        vmVirtualMachineEvent_RequestShutdown = 2,
        
        vmVirtualMachineEvent_Reset = 3,
        
        vmVirtualMachineEvent_TripleFault = 4,
        
        vmVirtualMachineEvent_HeartbeatStopped = 5,
        
        vmVirtualMachineEvent_ConfigurationChanged = 6,
        
        vmVirtualMachineEvent_EnhancedVideoModeChanged = 7,
        
        vmVirtualMachineEvent_AdditionsUninstalled = 8,
        
        vmVirtualMachineEvent_AdditionsAvailable = 9,
        
        vmVirtualMachineEvent_GuestShutdown = 10,
        
        vmVirtualMachineEvent_GuestLogoff = 11,
        
        vmVirtualMachineEvent_DiskOutOfSpace = 12,
    }
}
