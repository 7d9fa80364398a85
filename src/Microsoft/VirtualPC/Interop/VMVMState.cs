/*
 * COM-visible enum of virtual machine states, covering both steady states and the transitions
 * between them.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("942984FB-1D9C-4B65-8CB2-43928A452B7A")]
    public enum VMVMState {
        
        /// <summary>
        /// 0 is Invalid, so an unset or default(VMVMState) value never reads as a real state.
        /// </summary>
        vmVMState_Invalid = 0,
        
        vmVMState_TurnedOff = 1,
        
        vmVMState_Saved = 2,
        
        vmVMState_TurningOn = 3,
        
        vmVMState_Restoring = 4,
        
        vmVMState_Running = 5,
        
        vmVMState_Paused = 6,
        
        vmVMState_Saving = 7,
        
        vmVMState_TurningOff = 8,
        
        vmVMState_MergingDrives = 9,
        
        vmVMState_DeleteMachine = 10,
    }
}
