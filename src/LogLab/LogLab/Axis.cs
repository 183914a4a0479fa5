/*
 * Carries one graph axis's label, range flags, limits and row labels, and moves them to and from a
 * native stream handle through CSAPPDLL. WriteStream emits the fields in a fixed order, and
 * ReadStream must consume them in that same order because the stream carries no field names. An
 * optional instance gets a leading presence flag that streamIn checks. readArray expects a count
 * followed by records that have no flags.
 */
using System;

#nullable enable
namespace Welvezo
{
    #region Public Types
    public partial class Axis
    {
        public string Label { get; set; } = "";
        public bool AutoMax { get; set; } = true;
        public bool AutoMin { get; set; } = true;
        public double Min { get; set; }
        public double Max { get; set; }
        public bool ShowScalings { get; set; } = true;
        public string[] RowLabels { get; set; } = new string[0];
    }
    #endregion

    #region Stream helpers
    public partial class Axis
    {
        /// <summary>
        /// Creates a stream, fills it and returns the handle. Nothing here releases it, so the
        /// caller owns the handle.
        /// </summary>
        internal nuint WriteStream()
        {
            var stream = CSAPPDLL.createStream();
            WriteStream(stream);
            return stream;
        }

        /// <summary>
        /// Passing false leaves the handle open. streamIn and readArray rely on this because later
        /// records follow on the same stream.
        /// </summary>
        internal Axis(nuint streamHandle, bool releaseStream)
        {
            ReadStream(streamHandle);

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }
        }

        internal static Axis? streamIn(nuint streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
            {
                return new Axis(streamHandle, false);
            }

            return null;
        }

        public Axis()
        {
        }

        /// <summary>
        /// A count of 0 yields an empty array. When asked, the handle is released once, after all
        /// records are read.
        /// </summary>
        internal static Axis[] readArray(nuint streamHandle, bool releaseStream)
        {
            int count = CSAPPDLL.readInt(streamHandle);
            Axis[] res = new Axis[count];

            for (int i = 0; i < count; i++)
            {
                res[i] = new Axis(streamHandle, false);
            }

            if (releaseStream)
            {
                CSAPPDLL.releaseStream(streamHandle);
            }

            return res;
        }

        internal static void WriteStream(Axis? instance, nuint streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);

            if (instance != null)
            {
                instance.WriteStream(streamHandle);
            }
        }

        internal void WriteStream(nuint streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, Label);
            CSAPPDLL.writeBool(streamHandle, AutoMax);
            CSAPPDLL.writeBool(streamHandle, AutoMin);
            CSAPPDLL.writeDouble(streamHandle, Min);
            CSAPPDLL.writeDouble(streamHandle, Max);
            CSAPPDLL.writeBool(streamHandle, ShowScalings);

            // A null RowLabels and an empty one both write count 0, so they cannot be told apart
            // once read back.
            if (RowLabels == null)
            {
                CSAPPDLL.writeInt(streamHandle, 0);
            }
            else
            {
                CSAPPDLL.writeInt(streamHandle, RowLabels.Length);

                foreach (var item in RowLabels)
                {
                    CSAPPDLL.writeString(streamHandle, item);
                }
            }
        }

        /// <summary>
        /// Order must mirror WriteStream exactly. Swapping two reads shifts every later field.
        /// </summary>
        internal void ReadStream(nuint streamHandle)
        {
            Label = CSAPPDLL.readStringValue(streamHandle);
            AutoMax = CSAPPDLL.readBool(streamHandle);
            AutoMin = CSAPPDLL.readBool(streamHandle);
            Min = CSAPPDLL.readDouble(streamHandle);
            Max = CSAPPDLL.readDouble(streamHandle);
            ShowScalings = CSAPPDLL.readBool(streamHandle);
            RowLabels = CSAPPDLL.readStringArray(streamHandle);
        }
    }
    #endregion
}
