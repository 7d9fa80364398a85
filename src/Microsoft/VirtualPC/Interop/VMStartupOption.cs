/*
 * COM-visible enum of startup options, the argument type of VMVirtualMachineClass.Startup2.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("F581CDF8-B92B-475E-8167-6C448B642216")]
    public enum VMStartupOption {
        
        vmStartupOption_Normal = 0,
        
        vmStartupOption_FixParentTimestampMismatch = 1,
    }
}
