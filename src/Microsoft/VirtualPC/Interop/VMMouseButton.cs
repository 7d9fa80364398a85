/*
 * COM-visible enum naming the mouse buttons that VMMouseDeviceClass takes.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("1E2D0ECF-D9F1-40D2-86F1-D4FF7D05AE33")]
    public enum VMMouseButton {
        
        /// <summary>
        /// Numbering starts at 1, so default(VMMouseButton), which is 0, names no button.
        /// </summary>
        vmMouseButton_Left = 1,
        
        vmMouseButton_Right = 2,
        
        vmMouseButton_Center = 3,
    }
}
