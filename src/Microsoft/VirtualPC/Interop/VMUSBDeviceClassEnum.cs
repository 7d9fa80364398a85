/*
 * COM-visible enum of USB device classes, with values that line up with the USB base class codes.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System;
    
    
    [ComVisible(true), Guid("F3BD102C-E664-43FD-9E8E-4D4EF3E45021")]
    public enum VMUSBDeviceClassEnum {
        
        /// <summary>
        /// Values are not consecutive: 4 and 12 have no member, so do not step through the classes
        /// by incrementing.
        /// </summary>
        vmUSBDeviceClass_InterfaceDescriptor = 0,
        
        vmUSBDeviceClass_Audio = 1,
        
        vmUSBDeviceClass_Communication = 2,
        
        vmUSBDeviceClass_HID = 3,
        
        vmUSBDeviceClass_Physical = 5,
        
        vmUSBDeviceClass_Image = 6,
        
        vmUSBDeviceClass_Printer = 7,
        
        vmUSBDeviceClass_MassStorage = 8,
        
        vmUSBDeviceClass_Hub = 9,
        
        vmUSBDeviceClass_CDCData = 10,
        
        vmUSBDeviceClass_SmartCard = 11,
        
        vmUSBDeviceClass_ContentSecurity = 13,
        
        vmUSBDeviceClass_Video = 14,
        
        vmUSBDeviceClass_PersonalHealthcare = 15,
        
        /// <summary>
        /// The high codes are written in decimal: 220, 224, 239, 254 and 255 are 0xDC, 0xE0, 0xEF,
        /// 0xFE and 0xFF.
        /// </summary>
        vmUSBDeviceClass_DiagnosticDevice = 220,
        
        vmUSBDeviceClass_WirelessController = 224,
        
        vmUSBDeviceClass_Miscellaneous = 239,
        
        vmUSBDeviceClass_ApplicationSpecific = 254,
        
        vmUSBDeviceClass_VendorSpecific = 255,
    }
}
