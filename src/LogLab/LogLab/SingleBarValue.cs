/*
 * Holds one labelled, coloured bar value and streams it through CSAPPDLL as a double, a string and
 * an unsigned int, in that order. WriteStream and ReadStream both put Value before Label, the
 * reverse of the declaration order. Static helpers add a presence flag for optional records, and
 * readArray reads the count-prefixed lists that SingleBarRow writes.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class SingleBarValue
    {
        public string Label { get; set; } = "";
        public double Value { get; set; }
        /// <summary>
        /// ReadStream overwrites this default with the streamed colour.
        /// </summary>
        public uint Color { get; set; } = 0xFFFFFFFF;
    }
    #endregion

    #region Stream helpers
    public partial class SingleBarValue
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        /// <summary>
        /// With true, the handle is released right after the three fields are read.
        /// </summary>
        internal SingleBarValue(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static SingleBarValue? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new SingleBarValue(streamHandle, false);
            }

            return null;
        }

        public SingleBarValue()
        {
        }

        /// <summary>
        /// For a count of 2 it reads two double-string-uint triples back to back.
        /// </summary>
        internal static SingleBarValue[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            SingleBarValue[] res = new SingleBarValue[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new SingleBarValue(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        /// <summary>
        /// Emits true followed by the record, or only false for null.
        /// </summary>
        internal static void WriteStream(SingleBarValue? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeDouble(streamHandle, Value);
            CSAPPDLL.writeString(streamHandle, Label);
            CSAPPDLL.writeUInt(streamHandle, Color);
        }

        /// <summary>
        /// Must stay in step with WriteStream: Value, then Label, then Color.
        /// </summary>
        internal void ReadStream(nuint streamHandle)
        {
            Value = CSAPPDLL.readDouble(streamHandle);
            Label = CSAPPDLL.readStringValue(streamHandle);
            Color = CSAPPDLL.readUInt(streamHandle);
        }
    }
    #endregion
}
