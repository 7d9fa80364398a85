// Stand-in for Virtual PC's COM server (VMVirtualPCClass and its hard disks), which these
// machines lack. Plain managed classes with only the members that MainForm calls; they work on
// the real .vhd file, as the VHD format lays it out.
namespace Microsoft.VirtualPC.Interop {
    using System;
    using System.IO;
    using System.Text;
    
    
    /// <summary>
    /// The disk types as the VHD footer numbers them.
    /// </summary>
    public enum VMHardDiskType {
        
        vmDiskType_Fixed = 2,
        
        vmDiskType_Dynamic = 3,
        
        vmDiskType_Differencing = 4,
    }
    
    public class VMVirtualPCClass {
        
        /// <summary>
        /// Throws for a missing file, or one that does not end in a VHD footer.
        /// </summary>
        public VMHardDisk GetHardDisk(string hardDiskPath) {
            return new VMHardDisk(hardDiskPath);
        }
    }
    
    public class VMHardDisk {
        
        const int FooterSize = 512;
        const int HeaderSize = 1024;
        
        string m_path;
        byte[] m_footer = new byte[FooterSize];
        
        internal VMHardDisk(string path) {
            m_path = path;
            using (FileStream file = File.OpenRead(path)) {
                file.Seek(-FooterSize, SeekOrigin.End);
                file.Read(m_footer, 0, FooterSize);
            }
            if (Encoding.ASCII.GetString(m_footer, 0, 8) != "conectix")
                throw new InvalidDataException(path + " has no VHD footer.");
        }
        
        public VMHardDiskType Type {
            get { return (VMHardDiskType)ReadBigEndian(m_footer, 60, 4); }
        }
        
        /// <summary>
        /// Records the parent's unique id and file name in this differencing disk's dynamic
        /// header, which starts at the footer's data offset, and recomputes the header checksum.
        /// </summary>
        public VMHardDisk Parent {
            set {
                long headerOffset = ReadBigEndian(m_footer, 16, 8);
                byte[] header = new byte[HeaderSize];
                using (FileStream file = new FileStream(m_path, FileMode.Open, FileAccess.ReadWrite)) {
                    file.Seek(headerOffset, SeekOrigin.Begin);
                    file.Read(header, 0, HeaderSize);
                    
                    Array.Copy(value.m_footer, 68, header, 40, 16);
                    byte[] parentName = Encoding.BigEndianUnicode.GetBytes(Path.GetFileName(value.m_path));
                    Array.Clear(header, 64, 512);
                    Array.Copy(parentName, 0, header, 64, Math.Min(parentName.Length, 512));
                    
                    Array.Clear(header, 36, 4);
                    uint sum = 0;
                    foreach (byte b in header)
                        sum += b;
                    WriteBigEndian(header, 36, 4, ~sum);
                    
                    file.Seek(headerOffset, SeekOrigin.Begin);
                    file.Write(header, 0, HeaderSize);
                }
            }
        }
        
        static long ReadBigEndian(byte[] data, int offset, int count) {
            long value = 0;
            for (int i = 0; i < count; ++i)
                value = (value << 8) | data[offset + i];
            return value;
        }
        
        static void WriteBigEndian(byte[] data, int offset, int count, long value) {
            for (int i = count - 1; i >= 0; --i, value >>= 8)
                data[offset + i] = (byte)value;
        }
    }
}
