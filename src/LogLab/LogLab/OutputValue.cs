/*
 * Carries a named value with a line number, a message type, an icon flag and an alignment, and
 * streams it through CSAPPDLL. The stream order is name, value, type, icon flag, alignment, then
 * line, which differs from the declaration order, so WriteStream and ReadStream must be edited
 * together. Static helpers add a presence flag for a single optional record or a count for arrays.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class OutputValue
    {
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
        /// <summary>
        /// Defaults to -1 on new instances. A read replaces it with the streamed long.
        /// </summary>
        public long Line { get; set; } = -1;
        public MessageType Type { get; set; }
        public bool ShowIcon { get; set; }
        public Alignment Align { get; set; }
    }
    #endregion

    #region Stream helpers
    public partial class OutputValue
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal OutputValue(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static OutputValue? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new OutputValue(streamHandle, false);
            }

            return null;
        }

        public OutputValue()
        {
        }

        /// <summary>
        /// A count of 0 returns an empty array. Each record is read through the constructor with
        /// false.
        /// </summary>
        internal static OutputValue[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            OutputValue[] res = new OutputValue[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new OutputValue(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(OutputValue? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Name);
            CSAPPDLL.writeString(streamHandle, Value);
            // Enums are written as their int values and cast back on read.
            CSAPPDLL.writeInt(streamHandle, (int)Type);
            CSAPPDLL.writeBool(streamHandle, ShowIcon);
            CSAPPDLL.writeInt(streamHandle, (int)Align);
            // Line goes last on the stream even though it is declared third.
            CSAPPDLL.writeLong(streamHandle, Line);
        }

        internal void ReadStream(nuint streamHandle)
        {
            Name = CSAPPDLL.readStringValue(streamHandle);
            Value = CSAPPDLL.readStringValue(streamHandle);
            Type = (MessageType)CSAPPDLL.readInt(streamHandle);
            ShowIcon = CSAPPDLL.readBool(streamHandle);
            // The cast accepts any integer, so an unknown alignment value is stored without a
            // check.
            Align = (Alignment)CSAPPDLL.readInt(streamHandle);
            Line = CSAPPDLL.readLong(streamHandle);
        }
    }
    #endregion
}
