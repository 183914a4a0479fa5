/*
 * Wraps an array of SingleBarValue entries and streams it through CSAPPDLL as a count followed by
 * each entry. ReadStream hands the whole list to SingleBarValue.readArray on the same handle, so
 * the entry format is defined there. GraphData reads this record through streamIn, which expects a
 * presence flag first.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class SingleBarRow
    {
        public SingleBarValue[] Values { get; set; } = new SingleBarValue[0];
    }
    #endregion

    #region Stream helpers
    public partial class SingleBarRow
    {
        /// <summary>
        /// The returned handle belongs to the caller.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal SingleBarRow(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        /// <summary>
        /// When the flag is false it consumes only the flag. GraphData relies on this so that
        /// MultiBarData starts at the right position.
        /// </summary>
        internal static SingleBarRow? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new SingleBarRow(streamHandle, false);
            }

            return null;
        }

        public SingleBarRow()
        {
        }

        internal static SingleBarRow[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            SingleBarRow[] res = new SingleBarRow[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new SingleBarRow(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(SingleBarRow? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            // A null Values writes count 0, which reads back as an empty array.
            if (Values == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, Values.Length);

                // Entries have no presence flag, so each one must be non-null.
                foreach (var item in Values)
                {
                    item.WriteStream(streamHandle);
                }
            }
        }

        internal void ReadStream(nuint streamHandle)
        {
            // Passing false keeps the handle open for whatever the caller reads next.
            Values = SingleBarValue.readArray(streamHandle, false);
        }
    }
    #endregion
}
