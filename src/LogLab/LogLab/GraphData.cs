/*
 * Collects everything needed to describe one graph: a title, the graph type, display flags, two
 * axes, XY rows, a single bar row and multi-bar rows. WriteStream walks this tree, writing the
 * scalars first, then each nested object behind a presence flag and each array behind its length.
 * ReadStream rebuilds the tree by delegating to Axis.streamIn, XYRow.readArray,
 * SingleBarRow.streamIn and MultiBarRow.readArray on the same handle. All nested types read from
 * one shared position, so every write here and in those types must mirror its read exactly.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class GraphData
    {
        public string Title { get; set; } = "";
        public GraphType Type { get; set; }
        public bool HorizontalXAxis { get; set; } = true;
        public bool ShowValues { get; set; }
        /// <summary>
        /// default! leaves XAxis, YAxis and SingleBarData null on a new instance. WriteStream
        /// handles that by writing a false flag.
        /// </summary>
        public Axis XAxis { get; set; } = default!;
        public Axis YAxis { get; set; } = default!;
        public XYRow[] XYGraphData { get; set; } = new XYRow[0];
        public SingleBarRow SingleBarData { get; set; } = default!;
        public MultiBarRow[] MultiBarData { get; set; } = new MultiBarRow[0];
    }
    #endregion

    #region Stream helpers
    public partial class GraphData
    {
        /// <summary>
        /// The caller owns the returned handle, which holds the whole nested tree.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal GraphData(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static GraphData? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new GraphData(streamHandle, false);
            }

            return null;
        }

        public GraphData()
        {
        }

        internal static GraphData[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            GraphData[] res = new GraphData[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new GraphData(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(GraphData? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        /// <summary>
        /// ShowValues is written before HorizontalXAxis, the reverse of the declaration order.
        /// ReadStream follows this stream order.
        /// </summary>
        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Title);
            CSAPPDLL.writeInt(streamHandle, (int)Type);
            CSAPPDLL.writeBool(streamHandle, ShowValues);
            CSAPPDLL.writeBool(streamHandle, HorizontalXAxis);

            if (XAxis == null)
            {
                CSAPPDLL.writeBool(streamHandle, false);
            }
            else
            {
                CSAPPDLL.writeBool(streamHandle, true);
                XAxis.WriteStream(streamHandle);
            }

            if (YAxis == null)
            {
                CSAPPDLL.writeBool(streamHandle, false);
            }
            else
            {
                CSAPPDLL.writeBool(streamHandle, true);
                YAxis.WriteStream(streamHandle);
            }

            // A null XYGraphData writes count 0 and reads back as an empty array, the same as an
            // empty one.
            if (XYGraphData == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, XYGraphData.Length);

                // Elements carry no presence flag, matching XYRow.readArray, so every element must
                // be non-null.
                foreach (var item in XYGraphData)
                {
                    item.WriteStream(streamHandle);
                }
            }

            if (SingleBarData == null)
            {
                CSAPPDLL.writeBool(streamHandle, false);
            }
            else
            {
                CSAPPDLL.writeBool(streamHandle, true);
                SingleBarData.WriteStream(streamHandle);
            }

            if (MultiBarData == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, MultiBarData.Length);

                foreach (var item in MultiBarData)
                {
                    item.WriteStream(streamHandle);
                }
            }
        }

        internal void ReadStream(nuint streamHandle)
        {
            Title = CSAPPDLL.readStringValue(streamHandle);
            Type = (GraphType)CSAPPDLL.readInt(streamHandle);
            ShowValues = CSAPPDLL.readBool(streamHandle);
            HorizontalXAxis = CSAPPDLL.readBool(streamHandle);
            // Axis.streamIn returns null when the flag is false. The ! only suppresses the
            // warning, so XAxis can hold null after a read.
            XAxis = Axis.streamIn(streamHandle)!;
            YAxis = Axis.streamIn(streamHandle)!;
            // Passing false keeps the handle open, because SingleBarData and MultiBarData still
            // follow on it.
            XYGraphData = XYRow.readArray(streamHandle, false);
            SingleBarData = SingleBarRow.streamIn(streamHandle)!;
            MultiBarData = MultiBarRow.readArray(streamHandle, false);
        }
    }
    #endregion
}
