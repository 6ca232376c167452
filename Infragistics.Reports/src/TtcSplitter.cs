/*
 * Splits a TrueType collection held in one byte array into separate standalone font byte arrays.
 * The constructor checks the collection tag, reads the font count and confirms the per-font offset
 * array fits in the buffer. Split then lazily builds one font per offset: it copies that font's
 * offset table and table directory, appends each table at a 4-byte aligned position, and rewrites
 * each directory entry's offset and checksum. Multi-byte fields are stored big-endian, so every
 * value read or written through BitConverter passes through SwapUint or SwapUshort.
 */
using Infragistics.Reports;
using System;
using System.Collections.Generic;

namespace Infragistics.Reports {
    class TtcSplitter {
        private const UInt32 TtcTag = 0x74746366;
        /// <summary>
        /// Collection header: tag, version and font count, four bytes each; the font count sits at
        /// offset 8.
        /// </summary>
        private const UInt32 TtcHeaderSize = 12;
        /// <summary>
        /// Per-font offset table; its table count is the 16-bit value at offset 4.
        /// </summary>
        private const UInt32 OffsetTableLength = 12;
        /// <summary>
        /// Directory entry: tag, checksum (+4), offset (+8), length (+12).
        /// </summary>
        private const UInt32 TableDirectoryEntryLength = 16;

        private readonly byte[] _buffer;
        private readonly UInt32 _ttfCount;

        public UInt32 TtfCount { get { return _ttfCount; } }

        public TtcSplitter(byte[] buffer) {
            _buffer = buffer;
            if (!IsTtcFont(_buffer)) {
                throw new ArgumentException(SR.FontNotTrueTypeCollectionErrorMsg);
            }
            // IsTtcFont only guarantees 4 bytes, so the count at offset 8 needs this check first.
            EnsureRange(_buffer, 0, TtcHeaderSize);
            _ttfCount = SwapUint(BitConverter.ToUInt32(_buffer, 8));
            // Widening to UInt64 stops count * 4 from wrapping, e.g. 0x40000000 * 4 would be 0 in
            // 32 bits.
            EnsureRange(_buffer, TtcHeaderSize, (UInt64)_ttfCount * 4);
        }

        internal static bool IsTtcFont(byte[] buffer)
        {
            if (buffer == null || buffer.Length < 4)
            {
                return false;
            }
            UInt32 ttcTag = SwapUint(BitConverter.ToUInt32(buffer, 0));
            return ttcTag == TtcTag; // Tag is 'ttcf'
        }

        /// <summary>
        /// Being an iterator, any ArgumentException for a malformed font is thrown while
        /// enumerating, not when Split is called.
        /// </summary>
        internal IEnumerable<byte[]> Split()
        {
            for (UInt32 i = 0; i < _ttfCount; i++)
            {
                var offset = SwapUint(BitConverter.ToUInt32(_buffer, (int) (TtcHeaderSize + i * 4)));
                // The offset table must fit before its table count at offset + 4 is read.
                EnsureRange(_buffer, offset, OffsetTableLength);
                var tableCount = SwapUshort(BitConverter.ToUInt16(_buffer, (int) (offset + 4)));
                // For example, 10 tables give 12 + 10 * 16 = 172 header bytes.
                var newHeaderSize = OffsetTableLength + (UInt32)tableCount * TableDirectoryEntryLength;
                EnsureRange(_buffer, offset, newHeaderSize);
                UInt64 dataSize = 0;
                // First pass: validate each table and total the padded sizes so the output can be
                // allocated once; a length of 13 counts as 16.
                for (UInt16 j = 0; j < tableCount; j++)
                {
                    var tableOffset = SwapUint(BitConverter.ToUInt32(_buffer, (int) (offset + OffsetTableLength + 8 + j * TableDirectoryEntryLength)));
                    var length = SwapUint(BitConverter.ToUInt32(_buffer, (int) (offset + OffsetTableLength + 12 + j * TableDirectoryEntryLength)));
                    EnsureRange(_buffer, tableOffset, length);
                    dataSize += ((UInt64)length + 3) & ~(UInt64) 3;
                }
                // Rejects totals larger than the whole buffer plus up to 3 padding bytes per
                // table, which keeps dataSize within UInt32 range for the cast below.
                if (dataSize > (UInt64)_buffer.Length + 3u * (UInt64)tableCount)
                {
                    throw new ArgumentException(SR.FontNotTrueTypeCollectionErrorMsg);
                }

                var newFontSize = newHeaderSize + (UInt32)dataSize;
                var ret = new byte[newFontSize];
                // The header is copied as is; only the offset and checksum fields of each entry
                // are patched below.
                Buffer.BlockCopy(_buffer, (int) offset, ret, 0, (int) newHeaderSize);
                var nextTableOffset = newHeaderSize;
                for (int j = 0; j < tableCount; j++)
                {
                    var tableOffset = SwapUint(BitConverter.ToUInt32(_buffer, (int) (offset + OffsetTableLength + 8 + j * TableDirectoryEntryLength)));
                    var length = SwapUint(BitConverter.ToUInt32(_buffer, (int) (offset + OffsetTableLength + 12 + j * TableDirectoryEntryLength)));
                    // Entry offset field: 12 header bytes + 8 = 20 within the entry's row.
                    SetBytes(ret, (int) (20 + j * TableDirectoryEntryLength), SwapUint(nextTableOffset));
                    Buffer.BlockCopy(_buffer, (int) tableOffset, ret, (int) nextTableOffset, (int) length);
                    // Checksum field is at 12 + 4 = 16; it is computed over the copied table
                    // including its zero padding, since the new array starts zeroed.
                    SetBytes(ret, (int) (16 + j * TableDirectoryEntryLength), SwapUint(CalcTableChecksum(ret, nextTableOffset, length)));
                    nextTableOffset += (length + 3) & ~(UInt32) 3;
                }
                yield return ret;
            }
        }
        
        /// <summary>
        /// Both inputs are at most 32-bit values, so the UInt64 sum cannot overflow.
        /// </summary>
        private static void EnsureRange(byte[] buffer, UInt64 offset, UInt64 length)
        {
            if (offset + length > (UInt64)buffer.Length)
            {
                throw new ArgumentException(SR.FontNotTrueTypeCollectionErrorMsg);
            }
        }

        /// <summary>
        /// Writes the four bytes in BitConverter order; callers pass already swapped values to get
        /// big-endian output.
        /// </summary>
        private static void SetBytes(byte[] buffer, int index, UInt32 value)
        {
            byte[] b = BitConverter.GetBytes(value);
            for (int i = 0; i < b.Length; i++)
            {
                buffer[index + i] = b[i];
            }
        }

        private static UInt16 SwapUshort(UInt16 x)
        {
            // Example: 0x1234 becomes 0x3412.
            return (UInt16)((((byte)x) << 8) + (byte)(x >> 8));
        }
        
        private static UInt32 SwapUint(UInt32 x)
        {
            return (x & 0x000000FF) << 24 | (x & 0x0000FF00) << 8 |
                (x & 0x00FF0000) >> 8 | (x & 0xFF000000) >> 24;
        }

        /// <summary>
        /// Adds big-endian 32-bit words over the length rounded up to 4, wrapping modulo 2^32; a
        /// length of 5 sums two words, so the padding bytes must exist in the buffer.
        /// </summary>
        private static UInt32 CalcTableChecksum(byte[] buffer, UInt32 offset, UInt32 length)
        {
            UInt32 sum = 0;
            UInt32 end = offset + ((length + 3u) & ~3u);
            while (offset < end)
            {
                sum += SwapUint(BitConverter.ToUInt32(buffer, (int) offset));
                offset += 4;
            }
            return sum;
        }
    }
}
