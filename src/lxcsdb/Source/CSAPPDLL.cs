/*
 * Wraps a native library, lxcsappc.dll, behind one static class whose calls exchange data through
 * opaque stream handles instead of marshalled argument lists. A caller gets a stream from
 * createStream, appends arguments with the write* functions, and passes the stream to an entry
 * point such as Application_Open or View_Find. Each Application_, View_, Settings_, FileWriter_
 * and MarshalTest_ entry point takes the target object's handle and returns an answer-stream
 * handle. The caller hands that answer to throwAndReleaseError, which consumes a leading success
 * flag and turns a failure into an Exception, then decodes results with the read* helpers in the
 * order they were written, and finally calls releaseStream. Object handles come from the Create_*
 * functions, and some have matching Release_* functions.
 */
using System;
using System.Runtime.InteropServices;
namespace Welvezo
{
    /// <summary>
    /// Sequential layout with CharSet.Unicode keeps the struct's native image to a single
    /// wide-string pointer. It is passed as an out parameter by getErrorMessage and getErrorSource,
    /// so the native side fills the pointer and the marshaller builds the managed string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    struct String_Struct
    {
        /// <summary>
        /// LPWStr means the field crosses the boundary as a pointer to a null-terminated UTF-16
        /// string, not as a BSTR or an ANSI string. After an out call returns, Value holds the
        /// managed copy.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Value;
    }

    /// <summary>
    /// Holds the managed decoding helpers and every P/Invoke declaration for lxcsappc.dll. It has
    /// no instance state; all members are static, and all state lives behind the native handles
    /// passed in.
    /// </summary>
    class CSAPPDLL
    {
        /// <summary>
        /// Checks the leading success flag of an answer stream and leaves the stream positioned for
        /// result reading on success. A zero handle is skipped entirely, so no flag is read and no
        /// exception is raised. When the flag is true, the bool has been consumed, and the caller
        /// must start reading results directly, not read the flag again. Example: an answer holding
        /// true, int 5 yields readInt == 5 after this call; an answer holding false, "no such file"
        /// ends in Exception("no such file").
        /// </summary>
        internal static void throwAndReleaseError(UIntPtr streamHandle)
        {
            // The && short-circuits, so readBool is never invoked on UIntPtr.Zero. The flag read
            // here is the first value in the stream, which is why the check must run before any
            // result is decoded.
            if( streamHandle != UIntPtr.Zero && readBool(streamHandle) == false)
            {
                // On failure, the value after the flag is taken as the error text. readStringValue
                // copies it into a managed string, so the text stays valid after the stream is
                // released on the next line.
                String error = readStringValue(streamHandle);
                // Released before throwing, because once the exception propagates, the caller has
                // no path back to this handle. A caller that catches the exception must therefore
                // not call releaseStream on the same handle again.
                releaseStream( streamHandle);
                // A plain System.Exception carries only the native message text; no error code or
                // source is attached here, so callers can distinguish failures only by the message
                // string.
                throw new Exception(error);
            }
        }
        // For a call that answers no results: raises the host's error, else releases the answer.
        internal static void throwOrRelease(UIntPtr streamHandle)
        {
            // Run first, so a failure throws with the stream already released, and the
            // releaseStream call below is skipped in that case, which keeps the handle from being
            // released twice.
            throwAndReleaseError(streamHandle);
            // Reached only when the flag was true or the handle was zero. Any result values still
            // in the stream are discarded along with it.
            releaseStream(streamHandle);
        }
        /// <summary>
        /// Decodes a count-prefixed sequence of doubles from the current stream position. Example:
        /// a stream holding int 3, then 1.5, 2.5, 4.0 returns {1.5, 2.5, 4.0} and leaves the stream
        /// just past the last double.
        /// </summary>
        internal static double[] readDoubleArray(UIntPtr streamHandle)
        {
            // The count is read first and fixes how many following values belong to this array.
            // Reads are positional, so any value after the array is read only after exactly this
            // many doubles.
            int arraySize = readInt(streamHandle);
            // A count of zero gives an empty array and reads nothing more. A negative count makes
            // the array allocation throw OverflowException before any element is read, leaving the
            // stream after the count.
            double[] valueArray = new double[arraySize];
            // Each iteration advances the stream by one double, so the loop bound must match the
            // count the writer sent, or later reads would start mid-sequence.
            for ( int i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readDouble( streamHandle);
            }
            return valueArray;
        }

        /// <summary>
        /// Same count-then-elements layout as readDoubleArray, with 32-bit signed elements.
        /// Example: int 2, then 7, then -1 in the stream yields {7, -1}; the count itself is not
        /// part of the returned array.
        /// </summary>
        internal static int[] readIntArray(UIntPtr streamHandle)
        {
            int arraySize = readInt(streamHandle);
            int[] valueArray = new int[arraySize];
            for ( int i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readInt( streamHandle);
            }
            return valueArray;
        }

        /// <summary>
        /// Reads a signed int count, then that many unsigned 32-bit values via readUInt. Example:
        /// count 2, then 4000000000 and 1 yields {4000000000, 1}, values that an int array could
        /// not hold.
        /// </summary>
        internal static UInt32[] readUIntArray(UIntPtr streamHandle)
        {
            int arraySize = readInt(streamHandle);
            UInt32[] valueArray = new UInt32[arraySize];
            // The UInt32 index and the int count are both widened to long for the comparison, so
            // the test stays correct for any count that passed the allocation above; negative
            // counts already threw there.
            for ( UInt32 i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readUInt( streamHandle);
            }
            return valueArray;
        }

        /// <summary>
        /// Count-prefixed bools, each read through readBool and so each taken as a single byte by
        /// the I1 return marshalling. A count of zero returns an empty array without touching the
        /// stream further.
        /// </summary>
        internal static bool[] readBoolArray(UIntPtr streamHandle)
        {
            int arraySize = readInt(streamHandle);
            bool[] valueArray = new bool[arraySize];
            for ( int i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readBool( streamHandle);
            }
            return valueArray;
        }

        /// <summary>
        /// Turns the next string in the stream into a managed string. readString yields a raw
        /// native pointer, and the conversion below copies its characters, so the result does not
        /// depend on the native buffer staying alive.
        /// </summary>
        internal static String readStringValue(UIntPtr streamHandle)
        {
            IntPtr s = readString( streamHandle);
            // PtrToStringUni reads UTF-16 characters up to the terminating null. If the native
            // side hands back IntPtr.Zero, the method returns null, not an empty string, so
            // callers can receive null from here and from readStringArray.
            return Marshal.PtrToStringUni(s);
        }

        /// <summary>
        /// Count-prefixed array of strings, each decoded through readStringValue. Example: count 2,
        /// then "a", "b" yields {"a", "b"}; a null pointer for one element gives a null entry at
        /// that index.
        /// </summary>
        internal static String[]
        readStringArray(UIntPtr streamHandle)
        {
            // The count comes first, as for the other array readers. A negative value throws
            // OverflowException at allocation, and a zero value returns an empty array without
            // reading any strings.
            int arraySize = readInt(streamHandle);
            String[] valueArray = new String[arraySize];
            for (int i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readStringValue( streamHandle);
            }
            return valueArray;
        }

        /// <summary>
        /// Count-prefixed 64-bit signed values, read one by one with readLong. The count stays a
        /// 32-bit int, so an array from this helper cannot exceed int.MaxValue elements.
        /// </summary>
        internal static long[] readLongArray(UIntPtr streamHandle)
        {
            int arraySize = readInt(streamHandle);
            long[] valueArray = new long[arraySize];
            for ( int i = 0; i < arraySize; ++i )
            {
                valueArray[i] = readLong( streamHandle);
            }
            return valueArray;
        }
		/// <summary>
		/// Allocates a new native stream and returns its handle. The stream is used as the
		/// inputStream argument of entry points that take parameters, filled beforehand by the
		/// write* functions in the order the native side expects.
		/// </summary>
		[DllImport("lxcsappc.dll", EntryPoint = "createStream", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UIntPtr createStream();

        /// <summary>
        /// CharSet.Unicode makes the String parameter cross as a UTF-16 pointer; the marshaller
        /// pins or copies it only for the duration of the call, so the native side must copy the
        /// text if it keeps it.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeString(UIntPtr streamHandle, String value);

        /// <summary>
        /// Appends a 64-bit floating value; it is read back by readDouble on a stream filled this
        /// way, and readDoubleArray reads such values after an int count.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeDouble", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeDouble(UIntPtr streamHandle, double value);
        /// <summary>
        /// MarshalAs U1 sends the bool as one byte, matching the I1 used by readBool. Without it,
        /// the default marshalling would send a 4-byte Win32 BOOL, and the native side would see a
        /// different width.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeBool", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeBool(UIntPtr streamHandle, [MarshalAs(UnmanagedType.U1)]bool value);
        /// <summary>
        /// Appends a 64-bit signed value, the same width readLong returns and readLongArray
        /// consumes per element.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeLong", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeLong(UIntPtr streamHandle, long value);
        /// <summary>
        /// Appends a 32-bit signed value; the array readers in this class use this width for the
        /// count that precedes their elements.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeInt", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeInt(UIntPtr streamHandle, int value);
        /// <summary>
        /// Appends a 32-bit unsigned value, the width readUInt and readUIntArray decode.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeUInt", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeUInt(UIntPtr streamHandle, UInt32 value);
        /// <summary>
        /// Appends a pointer-sized unsigned value, the same type as every handle in this class, so
        /// a handle can be placed into an input stream as an argument.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "writeUIntPtr", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void writeUIntPtr(UIntPtr streamHandle, UIntPtr value);
        /// <summary>
        /// Declared to return IntPtr, not string, so the marshaller neither converts nor frees the
        /// native buffer; readStringValue does the copy on the managed side.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr readString(UIntPtr streamHandle);  
        /// <summary>
        /// Takes a pointer-sized value named s; it releases through the native library instead of
        /// through the marshaller or the CLR's own memory functions.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "releaseString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void releaseString(UIntPtr s);
        /// <summary>
        /// Ends the life of a stream handle. throwAndReleaseError calls it on the failure path and
        /// throwOrRelease on the success path, so code using those helpers must not release the
        /// same handle again.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "releaseStream", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void releaseStream(UIntPtr s);    
        /// <summary>
        /// Reads the next value as a 64-bit double and advances the stream; readDoubleArray calls
        /// it once per element.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readDouble", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern double readDouble(UIntPtr streamHandle); 
        /// <summary>
        /// The I1 return attribute takes a single byte from the native function and treats any
        /// nonzero byte as true. throwAndReleaseError relies on this read for the success flag at
        /// the front of each answer.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readBool", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool readBool(UIntPtr streamHandle); 
        /// <summary>
        /// Reads a 64-bit signed value; readLongArray calls it once per element after reading the
        /// int count.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readLong", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern long readLong(UIntPtr streamHandle); 
        /// <summary>
        /// Reads a 32-bit signed value. Besides plain int results, every array helper above uses it
        /// first to learn how many elements follow.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readInt", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern int readInt(UIntPtr streamHandle); 
        /// <summary>
        /// Reads a pointer-sized unsigned value, the same type used for every handle in this class,
        /// so a handle placed in a stream can be read back with it.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readUIntPtr", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UIntPtr readUIntPtr(UIntPtr streamHandle); 
        /// <summary>
        /// Reads a 32-bit unsigned value; readUIntArray calls it once per element.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readUInt", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt32 readUInt(UIntPtr streamHandle);
        /// <summary>
        /// Reads a 64-bit unsigned value. No array helper in this class uses it, so it serves
        /// single values only.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "readULong", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UInt64 readULong(UIntPtr streamHandle);
        /// <summary>
        /// Fills returnValue through an out struct, not through the stream protocol, so the text
        /// arrives in returnValue.Value after the call instead of being read with readStringValue.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "getErrorMessage", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void getErrorMessage(UIntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Returns a pointer-sized value as well as filling the out struct, so the caller gets both
        /// a handle-sized result and a string from one call.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "getErrorSource", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern UIntPtr getErrorSource(UIntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Takes no arguments and returns a pointer-sized handle, unlike Create_Application, which
        /// is declared separately at the end of the class.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "AppHandle", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr AppHandle();
        /// <summary>
        /// Takes an error handle. The stream-based error path in throwAndReleaseError does not use
        /// it, since that path releases the answer stream instead.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "ReleaseError", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void ReleaseError(UIntPtr errHandle);
        /// <summary>
        /// Takes IntPtr rather than the UIntPtr used for handles; it pairs by type with
        /// AllocateMemory, which returns IntPtr.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "ReleaseMemory", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void ReleaseMemory(IntPtr memory);
        /// <summary>
        /// Takes a pointer and an element count, so the caller must pass the same count the array
        /// was built with for the native side to walk it.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "ReleaseStringArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void ReleaseStringArray(IntPtr memory,  int size);
        /// <summary>
        /// Requests a native buffer of size bytes as an unsigned 32-bit value, so one request
        /// cannot exceed UInt32.MaxValue bytes; the IntPtr result has the type ReleaseMemory
        /// accepts.
        /// </summary>
        [DllImport("lxcsappc.dll", EntryPoint = "AllocateMemory", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern IntPtr AllocateMemory(             UInt32 size);
         /// <summary>
         /// Release_* functions return void and give no answer stream, so no success flag is read
         /// after them. This one takes a handle of the kind returned by Create_Application.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Release_Application", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void Release_Application(UIntPtr handle);
         /// <summary>
         /// Releases a handle of the kind Create_View returns.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Release_View", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void Release_View(UIntPtr handle);
         /// <summary>
         /// Releases a handle of the kind Create_Settings returns.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Release_Settings", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void Release_Settings(UIntPtr handle);
         /// <summary>
         /// Releases a handle of the kind Create_FileWriter returns.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Release_FileWriter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void Release_FileWriter(UIntPtr handle);
         /// <summary>
         /// Releases a handle of the kind Create_MarshalTest returns; like the other Release_*
         /// calls, it gives no stream to check.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Release_MarshalTest", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern void Release_MarshalTest(UIntPtr handle);
         /// <summary>
         /// First of the Application_ entry points. Those taking only the handle need no arguments;
         /// those also taking inputStream expect a stream from createStream filled beforehand.
         /// Either way the returned handle is an answer stream and goes through
         /// throwAndReleaseError or throwOrRelease.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Quit", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Quit(UIntPtr handle);
         /// <summary>
         /// Arguments are taken from inputStream in the order they were written. The answer is
         /// checked with throwAndReleaseError before any results are read, because the flag sits in
         /// front of them.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Open", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Open(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CreateTimingTestFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CreateTimingTestFile(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only form: no input stream is built, but the returned answer still carries the
         /// success flag and must be checked and released.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_UpdateWindow", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_UpdateWindow(UIntPtr handle);
         /// <summary>
         /// Takes its arguments through inputStream like the other parameterized calls, so even a
         /// single value must be written to a stream from createStream rather than passed directly.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Sleep", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Sleep(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_WriteLogMessage", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_WriteLogMessage(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_StartLogging", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_StartLogging(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CloseAll", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CloseAll(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Minimize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Minimize(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Maximize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Maximize(UIntPtr handle);
         /// <summary>
         /// Results come back in the answer stream after the flag; the caller decodes them with the
         /// read* helper matching each value's type, in written order.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_GetView", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_GetView(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_IsMatch", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_IsMatch(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Parameterized call: the input stream carries the arguments, and the answer's result
         /// values are read only after throwAndReleaseError has consumed the flag.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ExtractValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ExtractValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Show", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Show(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ArrangeWindows", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ArrangeWindows(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_IsOpen", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_IsOpen(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_GetViewByPath", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_GetViewByPath(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_WriteMessage", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_WriteMessage(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ClearMacroOutput", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ClearMacroOutput(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_FindInFiles", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_FindInFiles(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only call whose answer is read with the same flag-then-results protocol as the
         /// others; it shares its name stem with Create_FileWriter, and the two are separate entry
         /// points.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CreateFileWriter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CreateFileWriter(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_WriteLastMessage", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_WriteLastMessage(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_Run", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_Run(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_MakePath", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_MakePath(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_SelectFindInFilesMatch", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_SelectFindInFilesMatch(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_SplitFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_SplitFile(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ModifyFileName", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ModifyFileName(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ConcatFiles", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ConcatFiles(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CompareFiles", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CompareFiles(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CreateTestFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CreateTestFile(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ChangeEncoding", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ChangeEncoding(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only, like Application_CreateFileWriter; Create_GraphData at the end of the
         /// class is a separate, argument-free entry point.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CreateGraphData", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CreateGraphData(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ShowGraph", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ShowGraph(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only call, distinct from the argument-free Create_MarshalTest further down; both
         /// are separate native entry points.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_CreateMarshalTest", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_CreateMarshalTest(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_OpenUrl", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_OpenUrl(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_SelectQuery", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_SelectQuery(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_RotateViews", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_RotateViews(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ClearRecentSettings", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ClearRecentSettings(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only form, with no arguments to write; StartLogging above takes an input stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_RestartLogging", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_RestartLogging(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_OpenClipboard", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_OpenClipboard(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_ScheduleRun", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_ScheduleRun(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_StartProcess", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_StartProcess(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_SaveImage", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_SaveImage(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_queryUserInput", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_queryUserInput(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_MergeFiles", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_MergeFiles(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Setter half of a set/get pair: the value is written into inputStream, and the answer
         /// usually needs only throwOrRelease when no results are expected.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setActiveView", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setActiveView(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Getter half of the pair: it takes no input stream, and the value sits after the success
         /// flag in the answer, read with the helper that matches its type.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getActiveView", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getActiveView(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getTimeString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getTimeString(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getTimeDateString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getTimeDateString(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getDateString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getDateString(UIntPtr handle);
         /// <summary>
         /// Another setter taking its value through inputStream; its getter below takes only the
         /// handle.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setDisablePaint", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setDisablePaint(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getDisablePaint", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getDisablePaint(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getSettings", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getSettings(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setClipboard", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setClipboard(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getClipboard", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getClipboard(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setReturnValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setReturnValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getReturnValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getReturnValue(UIntPtr handle);
         /// <summary>
         /// Handle-only getter; the value follows the flag in the answer, which is released after
         /// reading.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getViewCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getViewCount(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getTicks", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getTicks(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setAutomationLogging", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setAutomationLogging(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getAutomationLogging", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getAutomationLogging(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getVersion", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getVersion(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getMacroOutput", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getMacroOutput(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_setDisableMessageBoxes", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_setDisableMessageBoxes(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getDisableMessageBoxes", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getDisableMessageBoxes(UIntPtr handle);
         /// <summary>
         /// Handle-only; any collection in the answer would be decoded in the order written, and
         /// the array helpers in this class expect an int count first.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getFindInFileMatches", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getFindInFileMatches(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getSixtyFour", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getSixtyFour(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getPaneCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getPaneCount(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getFindInFilesFiles", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getFindInFilesFiles(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Application_getFindInFileMatchInfos", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Application_getFindInFileMatchInfos(UIntPtr handle);
         /// <summary>
         /// First of the View_ entry points; their handle argument is a view handle, not the
         /// application handle, and they follow the same answer-stream protocol.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_Close", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Close(UIntPtr handle);
         /// <summary>
         /// Parameterized view call: the arguments go into a stream from createStream, and the
         /// returned answer is checked with throwAndReleaseError before results are read.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_Find", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Find(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only counterpart to View_StartFind below, which takes an input stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_StopFind", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_StopFind(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_StartFind", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_StartFind(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_FindMatchesToBookmarks", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_FindMatchesToBookmarks(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SelectFindMatches", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SelectFindMatches(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_KeepSelectionOnly", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_KeepSelectionOnly(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ToggleBookmark", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ToggleBookmark(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SaveSelectionAs", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SaveSelectionAs(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Resume", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Resume(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Clear", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Clear(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Duplicate", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Duplicate(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddFilter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddFilter(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ApplyFilter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ApplyFilter(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearFilters", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearFilters(UIntPtr handle);
         /// <summary>
         /// Handle-only; its answer still holds a success flag that the caller checks before
         /// treating the call as done.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_CloseAndDelete", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_CloseAndDelete(UIntPtr handle);
         /// <summary>
         /// Takes a stream of arguments and returns results after the flag; reads must follow the
         /// written types and order, since each read advances the stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetSelectedLine", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetSelectedLine(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetTime", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetTime(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetLineContent", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetLineContent(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddFindMatchesToSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddFindMatchesToSnippets(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddSelectionToSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddSelectionToSnippets(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearSnippets(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Select", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Select(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearFindResults", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearFindResults(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_BackToOrigin", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_BackToOrigin(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SaveAs", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SaveAs(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Save", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Save(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddBookmarksToSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddBookmarksToSnippets(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_InvertSelection", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_InvertSelection(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SelectAll", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SelectAll(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearSelection", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearSelection(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SplitThreads", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SplitThreads(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Parameterized call whose answer is decoded field by field with the read* helpers,
         /// starting right after the flag.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetFindMatchInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetFindMatchInfo(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AppendFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AppendFile(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_CloseAllButThis", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_CloseAllButThis(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_DeleteSelection", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_DeleteSelection(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetStringCountValues", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetStringCountValues(UIntPtr handle);
         /// <summary>
         /// Parameterized; its arguments are written to the input stream in the order the native
         /// side expects.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_MultiFind", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_MultiFind(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SendPositionSync", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SendPositionSync(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetFindMatch", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetFindMatch(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Any double sequence in its answer can be decoded with readDoubleArray, which expects an
         /// int count followed by that many doubles.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetDoubleValues", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetDoubleValues(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetTimeStampValues", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetTimeStampValues(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only; the call returns an answer stream like any other, which must still be
         /// checked and released.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_WaitForValidLines", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_WaitForValidLines(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SyncBlock", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SyncBlock(UIntPtr handle);
         /// <summary>
         /// Handle-only, while its neighbours RemoveValue and AddValue take an input stream, so
         /// only those two need a filled stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_CreateValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_CreateValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_RemoveValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_RemoveValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_RemoveAllValues", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_RemoveAllValues(UIntPtr handle);
         /// <summary>
         /// Takes its arguments through the input stream; FilterContentEx further down is a
         /// separate entry point with the same handle-and-stream shape.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_FilterContent", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_FilterContent(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetDeltaTime", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetDeltaTime(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_StopFilter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_StopFilter(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_GetMatchCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_GetMatchCount(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearAllValues", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearAllValues(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_ClearValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_ClearValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Move", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Move(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddLineToSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddLineToSnippets(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_AddLinesToSnippets", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_AddLinesToSnippets(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_CopySelection", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_CopySelection(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SaveCopyAs", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SaveCopyAs(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Modify", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Modify(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Edit", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Edit(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_FilterContentEx", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_FilterContentEx(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_DetectTimePattern", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_DetectTimePattern(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_SplitFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_SplitFile(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_Open", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_Open(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Setter taking the new value through inputStream; getCurrentLine below reads it back
         /// from an answer stream without any input.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_setCurrentLine", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setCurrentLine(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Getter: the value lies after the success flag, so throwAndReleaseError runs before
         /// reading it, and releaseStream runs after.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_getCurrentLine", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getCurrentLine(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getLines", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getLines(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getSelectedLines", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getSelectedLines(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getPath", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getPath(UIntPtr handle);
         /// <summary>
         /// Setter for a value that getDeleteOnClose reads back; both use the same handle.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_setDeleteOnClose", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setDeleteOnClose(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getDeleteOnClose", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getDeleteOnClose(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getSnippetView", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getSnippetView(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getFindMatches", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getFindMatches(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getSize(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getLinePositionsValid", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getLinePositionsValid(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getName", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getName(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getTitle", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getTitle(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getLastSearchTime", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getLastSearchTime(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getCurrentLineContent", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getCurrentLineContent(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getPatternMatchCounts", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getPatternMatchCounts(UIntPtr handle);
         /// <summary>
         /// Setter taking its value through the stream; getFilter returns it through an answer
         /// stream that is read after the flag.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_setFilter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setFilter(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getFilter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getFilter(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_setHighlighting", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setHighlighting(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getHighlighting", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getHighlighting(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getIndexRunning", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getIndexRunning(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getFindRunning", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getFindRunning(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getFilterRunning", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getFilterRunning(UIntPtr handle);
         /// <summary>
         /// Another stream-fed setter; its getter takes only the view handle.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_setScrollOffset", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setScrollOffset(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getScrollOffset", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getScrollOffset(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getPaneIndex", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getPaneIndex(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getTabIndex", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getTabIndex(UIntPtr handle);
         /// <summary>
         /// Setter, with getSyncLock below as the matching getter.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_setSyncLock", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setSyncLock(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getSyncLock", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getSyncLock(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getVisibleLines", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getVisibleLines(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getCurrentLineOffset", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getCurrentLineOffset(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_setQuickHighlightString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_setQuickHighlightString(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getQuickHighlightString", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getQuickHighlightString(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "View_getID", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getID(UIntPtr handle);
         /// <summary>
         /// Last View_ entry point, a handle-only getter following the same read-after-flag pattern
         /// as the others in the family.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "View_getMonotoneTimestamps", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr View_getMonotoneTimestamps(UIntPtr handle);
         /// <summary>
         /// First of the Settings_ entry points; their handle argument is a settings handle and
         /// they use the same answer-stream protocol as the Application_ and View_ functions.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_ResetColors", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_ResetColors(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_AddTimePattern", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_AddTimePattern(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Push and Pop take only the handle; no input stream is built for either, though both
         /// return an answer stream to check.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_Push", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_Push(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_Pop", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_Pop(UIntPtr handle);
         /// <summary>
         /// Start of the set/get pairs: each setter takes its value through inputStream, and each
         /// getter returns it after the flag in its answer.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindBlockSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindBlockSize(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindBlockSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindBlockSize(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindBlockCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindBlockCount(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindBlockCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindBlockCount(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindBlockDivider", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindBlockDivider(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindBlockDivider", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindBlockDivider(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setMaxFindMatchCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setMaxFindMatchCount(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getMaxFindMatchCount", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getMaxFindMatchCount(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setBufferSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setBufferSize(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getBufferSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getBufferSize(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setUpdateInterval", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setUpdateInterval(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getUpdateInterval", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getUpdateInterval(UIntPtr handle);
         /// <summary>
         /// The colour settings repeat the same pattern, a stream-fed setter followed by a
         /// handle-only getter, for each colour property in turn.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setStandardBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setStandardBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getStandardBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getStandardBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setStandardForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setStandardForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getStandardForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getStandardForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setExactLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setExactLineForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getExactLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getExactLineForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setExactLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setExactLineBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getExactLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getExactLineBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindMatchForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindMatchForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindMatchForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindMatchForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindMatchBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindMatchBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindMatchBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindMatchBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setCurrentLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setCurrentLineForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getCurrentLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getCurrentLineForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setCurrentLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setCurrentLineBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getCurrentLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getCurrentLineBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setEstimatedLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setEstimatedLineForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getEstimatedLineForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getEstimatedLineForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setEstimatedLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setEstimatedLineBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getEstimatedLineBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getEstimatedLineBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setDeltaTimeForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setDeltaTimeForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getDeltaTimeForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getDeltaTimeForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setDeltaTimeBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setDeltaTimeBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getDeltaTimeBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getDeltaTimeBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputGoodForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputGoodForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputGoodForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputGoodForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputGoodBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputGoodBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputGoodBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputGoodBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputWarningForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputWarningForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputWarningForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputWarningForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputWarningBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputWarningBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputWarningBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputWarningBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputErrorForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputErrorForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputErrorForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputErrorForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputErrorBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputErrorBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputErrorBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputErrorBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setSelectionForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setSelectionForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getSelectionForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getSelectionForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setSelectionBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setSelectionBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getSelectionBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getSelectionBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setFindMarkupColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setFindMarkupColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getFindMarkupColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getFindMarkupColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setBookmarkMarkupColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setBookmarkMarkupColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getBookmarkMarkupColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getBookmarkMarkupColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputStandardForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputStandardForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputStandardForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputStandardForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setOutputStandardBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setOutputStandardBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getOutputStandardBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getOutputStandardBackgroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setHighlightForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setHighlightForegroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getHighlightForegroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getHighlightForegroundColor(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setHighlightBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setHighlightBackgroundColor(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getHighlightBackgroundColor", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getHighlightBackgroundColor(UIntPtr handle);
         /// <summary>
         /// Setter fed through the input stream, paired with getStoreLineInfos below.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setStoreLineInfos", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setStoreLineInfos(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getStoreLineInfos", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getStoreLineInfos(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setThreadSplitBufferSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setThreadSplitBufferSize(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getThreadSplitBufferSize", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getThreadSplitBufferSize(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setLineThreads", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setLineThreads(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getLineThreads", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getLineThreads(UIntPtr handle);
         /// <summary>
         /// Setter fed through the input stream, paired with getDumpOutputToStdout below.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setDumpOutputToStdout", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setDumpOutputToStdout(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getDumpOutputToStdout", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getDumpOutputToStdout(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setTailOpen", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setTailOpen(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getTailOpen", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getTailOpen(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setReloadFilters", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setReloadFilters(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getReloadFilters", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getReloadFilters(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_setDetectPatterns", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_setDetectPatterns(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Last Settings_ entry point, a handle-only getter.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Settings_getDetectPatterns", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Settings_getDetectPatterns(UIntPtr handle);
         /// <summary>
         /// First of the FileWriter_ entry points; their handle argument is a file-writer handle,
         /// and they follow the same answer-stream protocol.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_CreateFile", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_CreateFile(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_WriteLines", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_WriteLines(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Handle-only; like every entry point here, it returns an answer stream to check and
         /// release.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_Reset", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_Reset(UIntPtr handle);
         /// <summary>
         /// Unlike FileWriter_Stop, this call takes an input stream, so its arguments must be
         /// written before the call.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_Close", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_Close(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_StartWriting", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_StartWriting(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_Stop", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_Stop(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_WriteLine", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_WriteLine(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_Write", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_Write(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Setter fed through the stream, paired with getPaused below.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_setPaused", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_setPaused(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_getPaused", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_getPaused(UIntPtr handle);
         /// <summary>
         /// Handle-only getter; the returned value follows the flag in the answer.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "FileWriter_getPath", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr FileWriter_getPath(UIntPtr handle);
         /// <summary>
         /// First of the MarshalTest_ entry points; their handle argument is a marshal-test handle.
         /// The Ret functions take only the handle and return a value in the answer stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_StringRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_StringRetFunction(UIntPtr handle);
         /// <summary>
         /// A string-array answer can be decoded with readStringArray: an int count, then that many
         /// strings.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_StringArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_StringArrayRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_IntRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_IntRetFunction(UIntPtr handle);
         /// <summary>
         /// readIntArray matches this kind of answer: the count, then 32-bit values.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_IntArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_IntArrayRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_Int64RetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_Int64RetFunction(UIntPtr handle);
         /// <summary>
         /// readLongArray handles a 64-bit element sequence after its int count.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_Int64ArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_Int64ArrayRetFunction(UIntPtr handle);
         /// <summary>
         /// A single bool result is read with readBool, after the success flag has been consumed.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_BoolRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_BoolRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_DoubleRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_DoubleRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_EnumRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_EnumRetFunction(UIntPtr handle);
         /// <summary>
         /// readDoubleArray decodes this kind of result after throwAndReleaseError.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_DoubleArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_DoubleArrayRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_BoolArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_BoolArrayRetFunction(UIntPtr handle);
         /// <summary>
         /// Input functions take a stream filled with write* calls; with no results to decode,
         /// throwOrRelease is enough for their answers.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_StringInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_StringInputFunction(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// String-array input, sent through the stream like every argument in this class; the call
         /// returns an answer stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_StringArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_StringArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_DoubleArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_DoubleArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_IntArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_IntArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_Int64ArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_Int64ArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_BoolArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_BoolArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// A single unsigned 32-bit result is read with readUInt.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_UIntRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_UIntRetFunction(UIntPtr handle);
         /// <summary>
         /// readUIntArray matches this answer layout: an int count, then that many unsigned values.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_UIntArrayRetFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_UIntArrayRetFunction(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_UIntArrayInputFunction", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_UIntArrayInputFunction(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Set/get pairs follow: each setter writes its value through inputStream, and each getter
         /// returns it in the answer after the flag, so a value can be compared after a round trip.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setIntValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setIntValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getIntValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getIntValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setIntValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setIntValueArray(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getIntValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getIntValueArray(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setBoolValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setBoolValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getBoolValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getBoolValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setBoolValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setBoolValueArray(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getBoolValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getBoolValueArray(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setInt64Value", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setInt64Value(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getInt64Value", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getInt64Value(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setInt64ValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setInt64ValueArray(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getInt64ValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getInt64ValueArray(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setStringValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setStringValue(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// The string getter's answer is read with readStringValue, which can return null when the
         /// native pointer is zero.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getStringValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getStringValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setStringValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setStringValueArray(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// A string-array getter, read with readStringArray after the flag.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getStringValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getStringValueArray(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setDoubleValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setDoubleValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getDoubleValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getDoubleValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setDoubleValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setDoubleValueArray(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getDoubleValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getDoubleValueArray(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setUIntValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setUIntValue(UIntPtr handle, UIntPtr inputStream);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getUIntValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getUIntValue(UIntPtr handle);
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_setUIntValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_setUIntValueArray(UIntPtr handle, UIntPtr inputStream);
         /// <summary>
         /// Last MarshalTest_ entry point, an unsigned array getter whose answer readUIntArray can
         /// decode.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "MarshalTest_getUIntValueArray", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr MarshalTest_getUIntValueArray(UIntPtr handle);
         /// <summary>
         /// Argument-free constructor for the handle that Release_Application releases; the handle
         /// returned is passed as the first argument to the Application_ entry points.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_Application", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_Application();
         /// <summary>
         /// Returns a handle of the kind Release_View releases and the View_ functions take.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_View", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_View();
         /// <summary>
         /// Returns a handle of the kind Release_Settings releases and the Settings_ functions
         /// take.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_Settings", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_Settings();
         /// <summary>
         /// Returns a handle of the kind Release_FileWriter releases and the FileWriter_ functions
         /// take.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_FileWriter", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_FileWriter();
         /// <summary>
         /// Argument-free constructor returning a pointer-sized handle, like the other Create_*
         /// functions.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_GraphData", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_GraphData();
         /// <summary>
         /// Returns a handle of the kind Release_MarshalTest releases and the MarshalTest_
         /// functions take.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_MarshalTest", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_MarshalTest();
         /// <summary>
         /// The Create_* functions from here to the end take no arguments and return only a
         /// pointer-sized handle; none of them returns an answer stream, so no success flag is read
         /// after them.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_DecoratedValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_DecoratedValue();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_FindMatchInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_FindMatchInfo();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_OutputValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_OutputValue();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_ColorInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_ColorInfo();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_LineFormatInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_LineFormatInfo();
         /// <summary>
         /// Argument-free constructor; its result is a plain handle, not a stream.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_XYRow", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_XYRow();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_XYValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_XYValue();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_SingleBarRow", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_SingleBarRow();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_Axis", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_Axis();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_MultiBarRow", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_MultiBarRow();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_SingleBarValue", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_SingleBarValue();
         /// <summary>
         /// Argument-free constructor returning a pointer-sized handle.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_Modification", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_Modification();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_FilterSetting", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_FilterSetting();
         [DllImport("lxcsappc.dll", EntryPoint = "Create_FindInFileMatchInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_FindInFileMatchInfo();
         /// <summary>
         /// Last Create_* function, with the same argument-free, handle-returning shape as the
         /// rest.
         /// </summary>
         [DllImport("lxcsappc.dll", EntryPoint = "Create_SourceInfo", CallingConvention=CallingConvention.StdCall, CharSet = CharSet.Unicode)]
         public static extern UIntPtr Create_SourceInfo();
    }
}
