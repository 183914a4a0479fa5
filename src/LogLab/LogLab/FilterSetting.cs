/*
 * Holds a filter expression, its search type and a case flag, and streams them through CSAPPDLL as
 * a string, an int and a bool. WriteStream and ReadStream keep that order in step. The static
 * helpers wrap a record in a presence flag or put a count in front of a list of records.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class FilterSetting
    {
        public string Expression { get; set; } = "";
        /// <summary>
        /// Crosses the stream as its underlying int value.
        /// </summary>
        public SearchType Type { get; set; }
        public bool MatchCase { get; set; }
    }
    #endregion

    #region Stream helpers
    public partial class FilterSetting
    {
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        internal FilterSetting(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static FilterSetting? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new FilterSetting(streamHandle, false);
            }

            return null;
        }

        public FilterSetting()
        {
        }

        /// <summary>
        /// Each record is read in place from the shared handle. The handle is released at most
        /// once, after the last record.
        /// </summary>
        internal static FilterSetting[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            FilterSetting[] res = new FilterSetting[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new FilterSetting(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        /// <summary>
        /// A null instance becomes a lone false, which streamIn turns back into null.
        /// </summary>
        internal static void WriteStream(FilterSetting? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Expression);
            CSAPPDLL.writeInt(streamHandle, (int)Type);
            CSAPPDLL.writeBool(streamHandle, MatchCase);
        }

        internal void ReadStream(nuint streamHandle)
        {
            Expression = CSAPPDLL.readStringValue(streamHandle);
            // The cast accepts any integer, so a value outside SearchType's members is stored
            // without error.
            Type = (SearchType)CSAPPDLL.readInt(streamHandle);
            MatchCase = CSAPPDLL.readBool(streamHandle);
        }
    }
    #endregion
}
