/*
 * Holds a background and a foreground colour plus an offset and a length, and serialises them to a
 * CSAPPDLL stream as four fixed-width values. The instance WriteStream and ReadStream share one
 * field order. The static helpers add a presence flag for a single optional record, or a leading
 * count for an array.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class ColorInfo
    {
        public uint BackColor { get; set; }
        public uint ForeColor { get; set; } = 0xFFFFFF;
        public int Offset { get; set; }
        /// <summary>
        /// These defaults apply only to instances built with the public constructor. ReadStream
        /// overwrites all four fields.
        /// </summary>
        public int Length { get; set; } = -1;
    }
    #endregion

    #region Stream helpers
    public partial class ColorInfo
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal ColorInfo(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static ColorInfo? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new ColorInfo(streamHandle, false);
            }

            return null;
        }

        public ColorInfo()
        {
        }

        /// <summary>
        /// Each element is read through the constructor with false, so the shared handle survives
        /// until the loop ends. For example, a count of 2 consumes 2 × 4 values after the count.
        /// </summary>
        internal static ColorInfo[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            ColorInfo[] res = new ColorInfo[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new ColorInfo(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(ColorInfo? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeUInt(streamHandle, BackColor);
            CSAPPDLL.writeUInt(streamHandle, ForeColor);
            CSAPPDLL.writeInt(streamHandle, Offset);
            CSAPPDLL.writeInt(streamHandle, Length);
        }

        /// <summary>
        /// Reads the two unsigned colours before the two signed ints, mirroring WriteStream.
        /// </summary>
        internal void ReadStream(nuint streamHandle)
        {
            BackColor = CSAPPDLL.readUInt(streamHandle);
            ForeColor = CSAPPDLL.readUInt(streamHandle);
            Offset = CSAPPDLL.readInt(streamHandle);
            Length = CSAPPDLL.readInt(streamHandle);
        }
    }
    #endregion
}
