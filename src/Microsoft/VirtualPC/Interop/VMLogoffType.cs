/*
 * COM-visible enum of guest logoff kinds (normal, forced, external), tagged with a fixed Guid for
 * the type library.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("7AA05DB2-2AEC-4B9E-B011-875303424DA6")]
    public enum VMLogoffType {
        
        vmLogoff_Normal = 0,
        
        vmLogoff_Forced = 1,
        
        vmLogoff_External = 2,
    }
}
