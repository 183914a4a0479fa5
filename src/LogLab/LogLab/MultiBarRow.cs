/*
 * Holds one named, coloured series of double values for a multi-bar graph and streams it through
 * CSAPPDLL. Unlike most records, it writes and reads its double array inline: a count, then each
 * value, then the colour and the name. Static helpers add a presence flag for optional records or
 * a count for arrays, which GraphData uses when it reads MultiBarData.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class MultiBarRow
    {
        public double[] Values { get; set; } = new double[0];
        public uint Color { get; set; }
        public string Name { get; set; } = "";
    }
    #endregion

    #region Stream helpers
    public partial class MultiBarRow
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal MultiBarRow(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static MultiBarRow? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new MultiBarRow(streamHandle, false);
            }

            return null;
        }

        public MultiBarRow()
        {
        }

        /// <summary>
        /// All records share the handle, and it is released at most once, after the loop.
        /// </summary>
        internal static MultiBarRow[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            MultiBarRow[] res = new MultiBarRow[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new MultiBarRow(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(MultiBarRow? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            // A null Values writes count 0, so it reads back as an empty array.
            if (Values == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, Values.Length);

                foreach (var item in Values)
                {
                    CSAPPDLL.writeDouble(streamHandle, item);
                }
            }

            CSAPPDLL.writeUInt(streamHandle, Color);
            CSAPPDLL.writeString(streamHandle, Name);
        }

        internal void ReadStream(nuint streamHandle)
        {
            // This is the count written before the values. For a count of 3 the loop reads 3
            // doubles before the colour. A negative count makes the allocation throw.
            int count = CSAPPDLL.readInt(streamHandle);
            Values = new double[count];

            for (int i = 0; i < count; i++)
            {
                Values[i] = CSAPPDLL.readDouble(streamHandle);
            }

            // The colour and the name follow the values, matching the order in WriteStream.
            Color = CSAPPDLL.readUInt(streamHandle);
            Name = CSAPPDLL.readStringValue(streamHandle);
        }
    }
    #endregion
}
