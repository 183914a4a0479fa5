/*
 * Couples a line of text with a list of ColorInfo ranges and streams both through CSAPPDLL: the
 * content first, then the counted colour records. Reading hands the list to ColorInfo.readArray on
 * the same handle without releasing it, so the position moves past every colour record. Static
 * helpers add a presence flag for optional records and a count for arrays of lines.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class LineFormatInfo
    {
        public string Content { get; set; } = "";
        /// <summary>
        /// Starts as an empty array, so a new instance writes count 0.
        /// </summary>
        public ColorInfo[] Colors { get; set; } = new ColorInfo[0];
    }
    #endregion

    #region Stream helpers
    public partial class LineFormatInfo
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal LineFormatInfo(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static LineFormatInfo? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new LineFormatInfo(streamHandle, false);
            }

            return null;
        }

        public LineFormatInfo()
        {
        }

        internal static LineFormatInfo[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            LineFormatInfo[] res = new LineFormatInfo[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new LineFormatInfo(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(LineFormatInfo? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Content);

            // A null Colors writes count 0 and reads back as an empty array.
            if (Colors == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, Colors.Length);

                // Each ColorInfo writes its four values without a flag, so every element must be
                // non-null.
                foreach (var item in Colors)
                {
                    item.WriteStream(streamHandle);
                }
            }
        }

        internal void ReadStream(nuint streamHandle)
        {
            Content = CSAPPDLL.readStringValue(streamHandle);
            // Passes false so that releasing the handle, if it happens, stays with whoever called
            // ReadStream.
            Colors = ColorInfo.readArray(streamHandle, false);
        }
    }
    #endregion
}
