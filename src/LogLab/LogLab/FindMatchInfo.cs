/*
 * Describes one search match: the matched text, a double, four long values and a pattern index,
 * all serialised to a CSAPPDLL stream in a fixed sequence. WriteStream emits a string, a double,
 * four longs and then an int. ReadStream reads them back in the identical sequence, so each
 * value's position, not its name, identifies it. Static helpers add a presence flag for optional
 * records or a count for arrays.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class FindMatchInfo
    {
        public string Match { get; set; } = "";
        public double DoubleValue { get; set; }
        public long TimeStamp { get; set; }
        public long Line { get; set; }
        public long Offset { get; set; }
        public long IntValue { get; set; }
        public int PatternIndex { get; set; }
    }
    #endregion

    #region Stream helpers
    public partial class FindMatchInfo
    {
        /// <summary>
        /// Builds a standalone stream holding only this record and hands the handle to the caller.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        /// <summary>
        /// Used with true for standalone streams, and with false for records embedded in a larger
        /// stream.
        /// </summary>
        internal FindMatchInfo(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static FindMatchInfo? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new FindMatchInfo(streamHandle, false);
            }

            return null;
        }

        public FindMatchInfo()
        {
        }

        /// <summary>
        /// Reads the count first. A count of 0 returns an empty array without reading any record.
        /// </summary>
        internal static FindMatchInfo[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            FindMatchInfo[] res = new FindMatchInfo[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new FindMatchInfo(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(FindMatchInfo? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Match);
            CSAPPDLL.writeDouble(streamHandle, DoubleValue);
            CSAPPDLL.writeLong(streamHandle, TimeStamp);
            CSAPPDLL.writeLong(streamHandle, Line);
            CSAPPDLL.writeLong(streamHandle, Offset);
            CSAPPDLL.writeLong(streamHandle, IntValue);
            CSAPPDLL.writeInt(streamHandle, PatternIndex);
        }

        /// <summary>
        /// The four long reads must keep the order TimeStamp, Line, Offset, IntValue. They share a
        /// type, so a swap would go unnoticed at runtime.
        /// </summary>
        internal void ReadStream(nuint streamHandle)
        {
            Match = CSAPPDLL.readStringValue(streamHandle);
            DoubleValue = CSAPPDLL.readDouble(streamHandle);
            TimeStamp = CSAPPDLL.readLong(streamHandle);
            Line = CSAPPDLL.readLong(streamHandle);
            Offset = CSAPPDLL.readLong(streamHandle);
            IntValue = CSAPPDLL.readLong(streamHandle);
            PatternIndex = CSAPPDLL.readInt(streamHandle);
        }
    }
    #endregion
}
