/*
 * Carries a start and an end line number together with an array of line strings, and streams them
 * through CSAPPDLL. The two longs come first, then the count of lines followed by each string.
 * ReadStream reads the longs and hands the rest to readStringArray. Presence flags wrap optional
 * records, and a leading count comes before arrays of them.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class Modification
    {
        public long StartLine { get; set; }
        public long EndLine { get; set; }
        /// <summary>
        /// Starts empty, so a new instance writes two longs and a zero count.
        /// </summary>
        public string[] Lines { get; set; } = new string[0];
    }
    #endregion

    #region Stream helpers
    public partial class Modification
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal Modification(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static Modification? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new Modification(streamHandle, false);
            }

            return null;
        }

        public Modification()
        {
        }

        /// <summary>
        /// For example, a count of 2 reads two records, each made of two longs plus its own counted
        /// string list.
        /// </summary>
        internal static Modification[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            Modification[] res = new Modification[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new Modification(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(Modification? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeLong(streamHandle, StartLine);
            CSAPPDLL.writeLong(streamHandle, EndLine);

            // A null array and an empty one both write only the count 0.
            if (Lines == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, Lines.Length);

                foreach (var item in Lines)
                {
                    CSAPPDLL.writeString(streamHandle, item);
                }
            }
        }

        internal void ReadStream(nuint streamHandle)
        {
            StartLine = CSAPPDLL.readLong(streamHandle);
            EndLine = CSAPPDLL.readLong(streamHandle);
            // Consumes the count and strings written by the loop above, so it must stay last, as
            // it is in WriteStream.
            Lines = CSAPPDLL.readStringArray(streamHandle);
        }
    }
    #endregion
}
