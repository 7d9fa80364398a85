// Stand-in for the part of Virtual PC's COM type library that these machines lack: the types
// that the interop classes in src/Microsoft/VirtualPC/Interop implement or take. Nothing calls a
// member of them, so they are bare declarations.
namespace Microsoft.VirtualPC.Interop {
    
    public interface IVMMouse {}
    public interface VMMouseDevice {}
    public interface IVMNetworkAdapter {}
    public interface VMNetworkAdapter {}
    public interface IVMSerialPort {}
    public interface VMSerialPort {}
    public interface IVMTask {}
    public interface VMTask {}
    public interface IVMVirtualMachine {}
    public interface VMVirtualMachine {}
    public interface IVMVirtualMachineEvents_Event {}
    public interface IVMVirtualNetwork {}
    public interface VMVirtualNetwork {}
    public interface VMHardDiskConnection {}
    public interface VMDVDDrive {}
    public interface VMUSBDevice {}
    
    public enum VMEndpointType {}
}
