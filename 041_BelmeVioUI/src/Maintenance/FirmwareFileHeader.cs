using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;

namespace BelmeVioUI.Maintenance
{
    /// <summary>
    /// Pack = 1 allows no padding between fields, so the sizes add up to exactly 1024 bytes:
    /// 4+4+256+32+4+4+16+4+256+4+4+256+4+4+4+168. The parser relies on that size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Reviewed. It is a dll internal structure.")]
    [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Reviewed. It is a dll internal structure.")]
    public struct FirmwareFileHeader
    {
        /// <summary>
        /// Field order and SizeConst values fix the byte offsets, for example name at 8 and
        /// device_name at 264. Changing one shifts every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)] //signature in segger tools
        public UInt32 signature; //void *signature;             
        [MarshalAs(UnmanagedType.U4)] //archive_revision in segger tools
        public UInt32 archive_revision; //U32 archive_revision;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] //name in segger tools
        public byte[] name; //const char* name;		
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] //device_name in segger tools
        public byte[] device_name; //const char* device_name;	
        [MarshalAs(UnmanagedType.U4)] //revision in segger tools
        public UInt32 revision; //U32 revision;		
        [MarshalAs(UnmanagedType.U4)] //revision_type in segger tools
        public UInt32 revision_type; //U32 revision_type;	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] //date in segger tools
        public byte[] date; //const char* date;				
        [MarshalAs(UnmanagedType.U4)] //items in segger tools
        public UInt32 items; //U32 items;			
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] //comment in segger tools
        public byte[] comment; //const char* comment;		
        [MarshalAs(UnmanagedType.U4)] //creator_id in segger tools
        public UInt32 creator_id; //U32 creator_id;		
        [MarshalAs(UnmanagedType.U4)] //processor_id in segger tools
        public UInt32 processor_id; //U32 processor_id;		
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] //processor_data in segger tools
        public byte[] processor_data; //const char* processor_data;	
        [MarshalAs(UnmanagedType.U4)] //archive_size in segger tools
        public UInt32 archive_size; //U32 archive_size;			
        [MarshalAs(UnmanagedType.U4)] //unique_id in segger tools
        public UInt32 unique_id; //U32 unique_id;		
        [MarshalAs(UnmanagedType.U4)] //archive_content_id in segger tools
        public UInt32 archive_content_id; //U32 archive_content_id;				
        /// <summary>
        /// reserve fills the header out to the 1024 bytes the parser checks for.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 168)] //reserve in segger tools
        public byte[] reserve; //FL_ARCHIVE_RESERV_T reserve;				

        public string Name
        {
            get { return GetString(this.name); }
        }

        public string DeviceName
        {
            get { return GetString(this.device_name); }
        }

        public string Date
        {
            get { return GetString(this.date); }
        }

        public int Revision
        {
            // Values above int.MaxValue come out negative from this unchecked cast.
            get { return (int)this.revision; }
        }

        public char RevisionType
        {
            // Only the low 16 bits survive the cast to char; a stored 65 gives 'A'.
            get { return (char)this.revision_type; }
        }

        private static string GetString(byte[] bytes)
        {
            // Arrays are null in a default-constructed struct; they read as an empty string.
            if (bytes == null)
            {
                return string.Empty;
            }
            // Fixed-size text fields are zero-padded, so trailing NULs are dropped. Bytes above
            // 127 decode as '?', and text after an embedded NUL is kept.
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }
    }
}
