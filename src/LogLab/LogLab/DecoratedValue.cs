/*
 * Pairs a string with an integer count and copies them to and from a CSAPPDLL stream handle,
 * string first. A single optional record travels behind a presence flag and an array travels
 * behind an element count. The constructor that reads a record can release the handle afterwards.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class DecoratedValue
    {
        public string StringValue { get; set; } = "";
        public int Count { get; set; }
    }
    #endregion

    #region Stream helpers
    public partial class DecoratedValue
    {
        /// <summary>
        /// Returns a newly created, filled stream. Releasing it is left to the caller.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal DecoratedValue(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        /// <summary>
        /// When the flag is false, only the flag is read, so the position is left at whatever
        /// follows a null record.
        /// </summary>
        internal static DecoratedValue? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new DecoratedValue(streamHandle, false);
            }

            return null;
        }

        public DecoratedValue()
        {
        }

        /// <summary>
        /// For a count of 3 it reads 3 string-and-int pairs back to back, with no flags between
        /// them.
        /// </summary>
        internal static DecoratedValue[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            DecoratedValue[] res = new DecoratedValue[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new DecoratedValue(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(DecoratedValue? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        /// <summary>
        /// StringValue must come before Count here because ReadStream reads them in that order.
        /// </summary>
        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, StringValue);
            CSAPPDLL.writeInt(streamHandle, Count);
        }

        internal void ReadStream(nuint streamHandle)
        {
            StringValue = CSAPPDLL.readStringValue(streamHandle);
            Count = CSAPPDLL.readInt(streamHandle);
        }
    }
    #endregion
}
