/*
 * COM-visible enum of actions for shutting a machine down: save its state, turn it off, or shut it
 * down.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("263C1019-8285-4A3E-9F37-B2A361BE28AC")]
    public enum VMShutdownAction {
        
        vmShutdownAction_Save = 0,
        
        vmShutdownAction_TurnOff = 1,
        
        vmShutdownAction_Shutdown = 2,
    }
}
