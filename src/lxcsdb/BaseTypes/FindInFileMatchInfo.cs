/*
 * Moves a file name and a line number across a native stream handle through CSAPPDLL calls. The
 * instance WriteStream writes the string and then the 64-bit line, and ReadStream reads them back
 * in that order, so the two must change together. A value that may be null gets a leading bool
 * flag, written by the static WriteStream and read by streamIn. readArray instead expects an int
 * count followed by records without flags.
 */
using System;

namespace Welvezo
{
    public class FindInFileMatchInfo
    {
        public string File { get; set; } = "";
        public Int64 Line { get; set; }

        /// <summary>
        /// The new stream is filled but not released here, so the handle passes to the caller.
        /// </summary>
        internal UIntPtr WriteStream()
        {
            UIntPtr s = CSAPPDLL.createStream();
            WriteStream(s);
            return s;
        }

        internal FindInFileMatchInfo(UIntPtr streamHandle, Boolean releaseStream)
        {
            ReadStream(streamHandle);
            if (releaseStream)
                CSAPPDLL.releaseStream(streamHandle);
        }

        internal static FindInFileMatchInfo streamIn(UIntPtr streamHandle)
        {
            if (CSAPPDLL.readBool(streamHandle) == true)
                return new FindInFileMatchInfo(streamHandle, false);
            else
                return null;
        }

        public FindInFileMatchInfo()
        {
        }

        internal static FindInFileMatchInfo[] readArray(UIntPtr streamHandle, Boolean releaseStream) {
            Int32 count = CSAPPDLL.readInt(streamHandle);
            FindInFileMatchInfo[] a = new FindInFileMatchInfo[count];
            for (Int32 i = 0; i < count; i++) {
                // Passing false keeps the shared stream open for the next record. A count of zero
                // gives an empty array.
                a[i] = new FindInFileMatchInfo(streamHandle, false);
            }

            if (releaseStream)
                CSAPPDLL.releaseStream(streamHandle);

            return a;
        }

        internal static void WriteStream(FindInFileMatchInfo instance, UIntPtr streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);
            if (instance != null)
                instance.WriteStream(streamHandle);
        }

        internal void WriteStream(UIntPtr streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, File);
            CSAPPDLL.writeLong(streamHandle, Line);
        }

        internal void ReadStream(UIntPtr streamHandle)
        {
            File = CSAPPDLL.readStringValue(streamHandle);
            Line = CSAPPDLL.readLong(streamHandle);
        }

    }
}
