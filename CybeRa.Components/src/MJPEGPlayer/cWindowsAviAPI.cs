/*
 * Declares byte-exact C# mirrors of the header structures of an AVI file in the RIFF layout. Every
 * struct uses sequential layout with Pack = 1, so the fields are marshalled in declaration order
 * with no padding bytes. Reordering, adding or resizing a field shifts every byte that follows.
 * The structs nest into one block: sBIG_CHUNK holds sHDRL_LIST, which holds sMainAVIHeader and
 * sSTRL_LIST, and sSTRL_LIST holds sAVIStreamHeader and sAVIStreamFormat.
 */
using System;
using System.Runtime.InteropServices;

namespace CybeRa.Components.MJPEGPlayer
{
    // STRUCTURES

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sAVIStreamFormat
    {
        /// <summary>
        /// Byte size of this structure. The fields add up to 4+4+4+2+2+6*4 = 40.
        /// </summary>
        public UInt32 size;
        public UInt32 Width;
        public UInt32 Height;
        public UInt16 Planes;
        public UInt16 Bits;
        /// <summary>
        /// Four-character code of the frame compression, stored as a little-endian uint.
        /// </summary>
        public UInt32 Compression;
        public UInt32 SizeImage;
        public UInt32 XPelsPerMeter;
        public UInt32 YPelsPerMeter;
        public UInt32 ClrUsed;
        public UInt32 ClrImportant;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sAVIStreamHeader
    {
        /// <summary>
        /// Four-character stream type and handler codes, each stored as a uint.
        /// </summary>
        public UInt32 fccType;
        public UInt32 fccHandler;
        public UInt32 dwFlags;
        public UInt16 wPriority;
        public UInt16 wLanguage;
        public UInt32 dwInitialFrames;
        /// <summary>
        /// The frame rate is dwRate / dwScale, so 25 with 1 gives 25 frames per second.
        /// </summary>
        public UInt32 dwScale;
        public UInt32 dwRate;
        public UInt32 dwStart;
        public UInt32 dwLength;
        public UInt32 dwSuggestedBufferSize;
        public UInt32 dwQuality;
        public UInt32 dwSampleSize;
        /// <summary>
        /// Four 16-bit values, which keeps this struct at 56 bytes.
        /// </summary>
        public sRect rcFrame;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sBIG_CHUNK
    {
        /// <summary>
        /// Chunk identifiers from the RIFF format, each held as a four-character code in a uint.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint FileFormatHeader;
        [MarshalAs(UnmanagedType.U4)]
        public uint LIST;
        /// <summary>
        /// RIFF chunk sizes count only the data after the 8-byte identifier-and-size pair.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint ListChunkSize;
        public sHDRL_LIST hdrl_list;
        [MarshalAs(UnmanagedType.U4)]
        public uint STREAM_LIST;
        [MarshalAs(UnmanagedType.U4)]
        public uint StreamListSize;
        /// <summary>
        /// Identifier that opens the list holding the frame data, placed directly after the header
        /// lists.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint movi;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sHDRL_LIST
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint hdrl;
        [MarshalAs(UnmanagedType.U4)]
        public uint avih;
        /// <summary>
        /// Byte size of sMainAVIHeader, which is 10*4 + 4*4 = 56.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint AvihChunkSize;
        public sMainAVIHeader MainAVIHeader;
        [MarshalAs(UnmanagedType.U4)]
        public uint LIST;
        [MarshalAs(UnmanagedType.U4)]
        public uint ListChunkSize;
        public sSTRL_LIST strl_list;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sMainAVIHeader
    {
        /// <summary>
        /// At 25 frames per second this is 1,000,000 / 25 = 40,000.
        /// </summary>
        public UInt32 MicroSecPerFrame;
        public UInt32 MaxBytesPerSec;
        public UInt32 PaddingGranularity;
        public UInt32 Flags;
        public UInt32 TotalFrames;
        public UInt32 InitialFrames;
        public UInt32 Streams;
        public UInt32 SuggestedBufferSize;
        public UInt32 Width;
        public UInt32 Height;
        /// <summary>
        /// Marshalled inline as four uints (16 bytes), so the array must hold exactly four
        /// elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] Reserved;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sRect
    {
        /// <summary>
        /// Frame rectangle coordinates, 16 bits each.
        /// </summary>
        public UInt16 x1;
        public UInt16 y1;
        public UInt16 x2;
        public UInt16 y2;
    }
    //-------------------------------------------------------------------------
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sSTRL_LIST
    {
        [MarshalAs(UnmanagedType.U4)]
        public uint strl;
        [MarshalAs(UnmanagedType.U4)]
        public uint strh;
        /// <summary>
        /// Size of the stream header that follows (56 bytes). StrfChunkSize is likewise the 40-byte
        /// format size.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint StrhChunkSize;
        public sAVIStreamHeader AVIStreamHeader;
        [MarshalAs(UnmanagedType.U4)]
        public uint strf;
        [MarshalAs(UnmanagedType.U4)]
        public uint StrfChunkSize;
        public sAVIStreamFormat AVIStreamFormat;
    }
}
