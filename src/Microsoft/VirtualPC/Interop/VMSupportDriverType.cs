/*
 * COM-visible enum of support driver kinds.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("C3A4A6CC-D87B-4109-B352-E2E689D8B5AF")]
    public enum VMSupportDriverType {
        
        /// <summary>
        /// -1 marks the invalid type, leaving 0 to the monitor driver, so
        /// default(VMSupportDriverType) is a real driver and not the invalid marker.
        /// </summary>
        vmSupportDriver_InvalidType = -1,
        
        vmSupportDriver_VirtualMachineMonitor = 0,
        
        vmSupportDriver_NetworkServices = 1,
    }
}
