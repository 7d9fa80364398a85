/*
 * COM-visible enum of the ways a task can end.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("AE3756B8-21E3-476A-A249-E032CF5BE685")]
    public enum VMTaskResult {
        
        /// <summary>
        /// Only 0 means success; each other member, 1 through 9, is a cancellation, an abort or an
        /// error, so a success test needs to compare against this value alone.
        /// </summary>
        vmTaskResult_Success = 0,
        
        vmTaskResult_Cancelled = 1,
        
        vmTaskResult_UnexpectedError = 2,
        
        vmTaskResult_OutOfMemoryError = 3,
        
        vmTaskResult_DiskRelatedError = 4,
        
        vmTaskResult_IncompatibleSavedStateError = 5,
        
        vmTaskResult_TimeOutError = 6,
        
        vmTaskResult_IllegalValueError = 7,
        
        vmTaskResult_ThreadCrashError = 8,
        
        vmTaskResult_ShutdownAbort = 9,
    }
}
