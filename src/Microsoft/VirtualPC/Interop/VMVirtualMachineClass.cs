/*
 * Runtime-callable wrapper for a virtual machine COM object: the runtime routes each extern method
 * to the COM object through the listed interfaces, with no managed body of its own. Startup,
 * Startup2, TurnOff, Save, Reset and MergeUndoDisks return a VMTask, while DiscardSavedState,
 * Pause, Resume and DiscardUndoDisks return nothing. Each Add call returns a connection or device
 * object, and that same object is the argument to the matching Remove call, so callers have to
 * keep it. Configuration and activation values are keyed by string and carried as VARIANTs, and
 * events arrive through the source interface named in ComSourceInterfaces.
 */
namespace Microsoft.VirtualPC.Interop {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Reflection;
    
    
    [ComVisible(true), ComImport()]
    [Guid("83C47DFC-AAEB-4718-9B52-EC74161EBC3D")]
    [DefaultMember("Name")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Microsoft.VirtualPC.Interop.IVMVirtualMachineEvents\0")]
    public class VMVirtualMachineClass : IVMVirtualMachine, VMVirtualMachine, IVMVirtualMachineEvents_Event {
        
        /// <summary>
        /// Starts the machine with no option; Startup2 is the same call with a VMStartupOption
        /// added.
        /// </summary>
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask Startup();
        
        /// <summary>
        /// The option is the only difference from Startup: vmStartupOption_Normal is 0 and
        /// vmStartupOption_FixParentTimestampMismatch is 1.
        /// </summary>
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask Startup2([In()][ComAliasName("Microsoft.VirtualPC.Interop.VMStartupOption")]VMStartupOption startupOption);
        
        /// <summary>
        /// TurnOff, Save and Reset each return a VMTask marshalled as an interface pointer; VMTask
        /// is the interface that VMTaskClass implements, alongside WaitForCompletion and Cancel.
        /// </summary>
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask TurnOff();
        
        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask Save();
        
        [DispId(0x6002000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask Reset();
        
        /// <summary>
        /// Unlike Save, this call returns no VMTask, so there is nothing to wait on or cancel.
        /// </summary>
        [DispId(0x6002000E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DiscardSavedState();
        
        /// <summary>
        /// Pause and Resume are void calls, so unlike Startup or TurnOff they hand back no task to
        /// follow.
        /// </summary>
        [DispId(0x6002000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Resume();
        
        /// <summary>
        /// hardDiskPath crosses as a BSTR, and BusNumber and DeviceNumber as plain ints that are
        /// not checked on this side; the returned VMHardDiskConnection is the handle that
        /// RemoveHardDiskConnection needs later.
        /// </summary>
        [DispId(0x6002001f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMHardDiskConnection AddHardDiskConnection([In()][MarshalAs(UnmanagedType.BStr)]string hardDiskPath, [In()]int BusNumber, [In()]int DeviceNumber);
        
        /// <summary>
        /// Takes the connection object returned by AddHardDiskConnection, not a path, so that
        /// object has to be kept to undo the add.
        /// </summary>
        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveHardDiskConnection([In()][MarshalAs(UnmanagedType.Interface)]VMHardDiskConnection hardDiskConnection);
        
        /// <summary>
        /// Merging returns a VMTask, while DiscardUndoDisks below is a plain void call.
        /// </summary>
        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMTask MergeUndoDisks();
        
        [DispId(0x60020023)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DiscardUndoDisks();
        
        /// <summary>
        /// Adds a DVD drive at the given bus and device numbers; the returned VMDVDDrive is the
        /// object RemoveDVDROMDrive takes back.
        /// </summary>
        [DispId(0x60020028)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMDVDDrive AddDVDROMDrive([In()]int BusNumber, [In()]int DeviceNumber);
        
        [DispId(0x60020029)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveDVDROMDrive([In()][MarshalAs(UnmanagedType.Interface)]VMDVDDrive dvdDrive);
        
        /// <summary>
        /// Takes no arguments and returns the new adapter; VMNetworkAdapter is the interface that
        /// VMNetworkAdapterClass implements, and attaching the adapter to a network is a separate
        /// AttachToVirtualNetwork call on it.
        /// </summary>
        [DispId(0x6002002c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VMNetworkAdapter AddNetworkAdapter();
        
        [DispId(0x6002002d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveNetworkAdapter([In()][MarshalAs(UnmanagedType.Interface)]VMNetworkAdapter networkAdapter);
        
        /// <summary>
        /// Unlike the Add calls, nothing is created or returned here: the caller supplies the
        /// VMUSBDevice interface pointer to both attach and detach.
        /// </summary>
        [DispId(0x60020037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AttachUSBDevice([In()][MarshalAs(UnmanagedType.Interface)]VMUSBDevice inUSBDevice);
        
        [DispId(0x60020038)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DetachUSBDevice([In()][MarshalAs(UnmanagedType.Interface)]VMUSBDevice inUSBDevice);
        
        /// <summary>
        /// The VARIANT result is unwrapped to object, so the caller casts it to whatever type is
        /// stored under configurationKey.
        /// </summary>
        [DispId(0x6002003E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetConfigurationValue([In()][MarshalAs(UnmanagedType.BStr)]string configurationKey);
        
        /// <summary>
        /// configurationValue is marshalled as a VARIANT, so it has to be a type that converts to
        /// one, such as a string, number or bool.
        /// </summary>
        [DispId(0x6002003F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetConfigurationValue([In()][MarshalAs(UnmanagedType.BStr)]string configurationKey, [In()][MarshalAs(UnmanagedType.Struct)]object configurationValue);
        
        [DispId(0x60020040)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveConfigurationValue([In()][MarshalAs(UnmanagedType.BStr)]string configurationKey);
        
        /// <summary>
        /// Activation values follow the same get, set and remove pattern as configuration values,
        /// with their own keys and VARIANT values.
        /// </summary>
        [DispId(0x60020041)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetActivationValue([In()][MarshalAs(UnmanagedType.BStr)]string activationKey);
        
        [DispId(0x60020042)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetActivationValue([In()][MarshalAs(UnmanagedType.BStr)]string activationKey, [In()][MarshalAs(UnmanagedType.Struct)]object activationValue);
        
        [DispId(0x60020043)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveActivationValue([In()][MarshalAs(UnmanagedType.BStr)]string activationKey);
        
        /// <summary>
        /// Takes an endpoint type and a name for each side, host first and then guest; both names
        /// cross as BSTRs.
        /// </summary>
        [DispId(0x60020044)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartCommunicationChannel([In()][ComAliasName("Microsoft.VirtualPC.Interop.VMEndpointType")]VMEndpointType inHostEndpointType, [In()][MarshalAs(UnmanagedType.BStr)]string inHostEndPointName, [In()][ComAliasName("Microsoft.VirtualPC.Interop.VMEndpointType")]VMEndpointType inGuestEndpointType, [In()][MarshalAs(UnmanagedType.BStr)]string inGuestEndpointName);
    }
}
