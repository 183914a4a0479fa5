/*
 * Holds one point as two doubles and streams it through CSAPPDLL as X then Y, with no other
 * framing. XYRow writes lists of points as a count plus bare pairs, and readArray here consumes
 * them.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class XYValue
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
    #endregion

    #region Stream helpers
    public partial class XYValue
    {
        /// <summary>
        /// The caller owns the returned stream, which holds exactly two doubles.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal XYValue(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static XYValue? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new XYValue(streamHandle, false);
            }

            return null;
        }

        public XYValue()
        {
        }

        /// <summary>
        /// For a count of 3 it reads six doubles, X and Y for each point in turn.
        /// </summary>
        internal static XYValue[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            XYValue[] res = new XYValue[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new XYValue(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        /// <summary>
        /// Puts a presence flag in front of the point. XYRow does not use this form for its list,
        /// so the two forms are not interchangeable.
        /// </summary>
        internal static void WriteStream(XYValue? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeDouble(streamHandle, X);
            CSAPPDLL.writeDouble(streamHandle, Y);
        }

        /// <summary>
        /// Reads X before Y, in the order WriteStream wrote them.
        /// </summary>
        internal void ReadStream(nuint streamHandle)
        {
            X = CSAPPDLL.readDouble(streamHandle);
            Y = CSAPPDLL.readDouble(streamHandle);
        }
    }
    #endregion
}
