/*
 * COM-visible enum of what to do with undo disks: discard, keep or commit their changes.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("BA5A8F81-8BF3-497E-ADA5-1D91EC015469")]
    public enum VMUndoAction {
        
        vmUndoAction_Discard = 0,
        
        vmUndoAction_Keep = 1,
        
        vmUndoAction_Commit = 2,
    }
}
