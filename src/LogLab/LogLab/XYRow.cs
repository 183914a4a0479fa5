/*
 * Holds one named, coloured series of XYValue points with a Factor, and streams it through
 * CSAPPDLL as a point count, each point, then the colour, the name and the factor. ReadStream
 * reads the points through XYValue.readArray on the same handle before the trailing fields.
 * GraphData reads lists of these rows through readArray.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class XYRow
    {
        public XYValue[] Values { get; set; } = new XYValue[0];
        public uint Color { get; set; } = 0xFFFFFFFF;
        public string Name { get; set; } = "";
        /// <summary>
        /// Defaults to 1.0 on new instances. A read replaces it with the streamed value.
        /// </summary>
        public double Factor { get; set; } = 1.0;
    }
    #endregion

    #region Stream helpers
    public partial class XYRow
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal XYRow(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static XYRow? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new XYRow(streamHandle, false);
            }

            return null;
        }

        public XYRow()
        {
        }

        /// <summary>
        /// Each row is read in place. The handle is released at most once, after the last row.
        /// </summary>
        internal static XYRow[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            XYRow[] res = new XYRow[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new XYRow(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(XYRow? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            // A null Values writes count 0 and is read back as an empty array.
            if (Values == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, Values.Length);

                foreach (var item in Values)
                {
                    // Points carry no presence flag, matching XYValue.readArray, so each point
                    // must be non-null.
                    item.WriteStream(streamHandle);
                }
            }

            CSAPPDLL.writeUInt(streamHandle, Color);
            CSAPPDLL.writeString(streamHandle, Name);
            CSAPPDLL.writeDouble(streamHandle, Factor);
        }

        internal void ReadStream(nuint streamHandle)
        {
            // The points must be read first because they come before Color, Name and Factor on the
            // stream.
            Values = XYValue.readArray(streamHandle, false);
            Color = CSAPPDLL.readUInt(streamHandle);
            Name = CSAPPDLL.readStringValue(streamHandle);
            Factor = CSAPPDLL.readDouble(streamHandle);
        }
    }
    #endregion
}
