/*
 * Carries a view ID and a 64-bit line number through a native stream handle using CSAPPDLL. Field
 * order is ViewID and then Line in both WriteStream and ReadStream, and any change must be made in
 * both. Nullable single values are framed by a bool flag, and arrays by an int count. The
 * releaseStream argument decides whether the handle is freed after reading.
 */
using System;

namespace Welvezo
{
    public class SourceInfo
    {
        public string ViewID { get; set; } = "";
        public Int64 Line { get; set; }

        internal UIntPtr WriteStream()
        {
            UIntPtr s = CSAPPDLL.createStream();
            WriteStream(s);
            return s;
        }

        internal SourceInfo(UIntPtr streamHandle, Boolean releaseStream)
        {
            ReadStream(streamHandle);
            if (releaseStream)
                CSAPPDLL.releaseStream(streamHandle);
        }

        internal static SourceInfo streamIn(UIntPtr streamHandle)
        {
            // A false flag reads only the bool and returns null, leaving the stream at the next
            // value.
            if (CSAPPDLL.readBool(streamHandle) == true)
                return new SourceInfo(streamHandle, false);
            else
                return null;
        }

        public SourceInfo()
        {
        }

        internal static SourceInfo[] readArray(UIntPtr streamHandle, Boolean releaseStream) {
            Int32 count = CSAPPDLL.readInt(streamHandle);
            SourceInfo[] a = new SourceInfo[count];
            for (Int32 i = 0; i < count; i++) {
                a[i] = new SourceInfo(streamHandle, false);
            }

            // The handle is freed once, after every record has been read, because each constructor
            // call above was told not to free it.
            if (releaseStream)
                CSAPPDLL.releaseStream(streamHandle);

            return a;
        }

        internal static void WriteStream(SourceInfo instance, UIntPtr streamHandle)
        {
            CSAPPDLL.writeBool(streamHandle, instance != null);
            if (instance != null)
                instance.WriteStream(streamHandle);
        }

        internal void WriteStream(UIntPtr streamHandle)
        {
            CSAPPDLL.writeString(streamHandle, ViewID);
            CSAPPDLL.writeLong(streamHandle, Line);
        }

        internal void ReadStream(UIntPtr streamHandle)
        {
            ViewID = CSAPPDLL.readStringValue(streamHandle);
            Line = CSAPPDLL.readLong(streamHandle);
        }

    }
}
