/*
 * Wraps two native objects, a file writer and a settings store, as .NET classes that each hold an
 * unsigned native handle and forward every method and property to functions on CSAPPDLL. Each call
 * that has arguments first builds a stream with createStream and writes the arguments into it in
 * parameter order, then passes the handle and stream to the matching native entry point. The
 * returned result handle goes to throwAndReleaseError before anything is read from it, then any
 * return value is read and the result is released with releaseStream. No property keeps a managed
 * copy of its value, so every get and set is a separate native round trip, and the native handle
 * is released only by each class's finalizer.
 */
using System;
using System.Dynamic;

namespace Welvezo
{
    /// <summary>
    /// Managed wrapper around one native file writer: every member passes _Handle as the first
    /// argument, so an instance is only as usable as the handle it was built with.
    /// </summary>
    public class FileWriter
    {
        /// <summary>
        /// The native handle shared by every call in this class; it is assigned only in a
        /// constructor and never changed afterwards, and the finalizer hands the same value back to
        /// Release_FileWriter.
        /// </summary>
        private nuint _Handle = UIntPtr.Zero;
        /// <summary>
        /// Accepts any value, zero included, with no check; CreateFromHandle is the path that turns
        /// a zero handle into null instead of a wrapper.
        /// </summary>
        public FileWriter(nuint Handle) => _Handle = Handle;
        /// <summary>
        /// Converts a signed pointer by going through a 64-bit integer, which keeps the bit
        /// pattern: an IntPtr of 0x1000 becomes 0x1000, and an IntPtr of -1 becomes a value with
        /// all bits set rather than failing the cast.
        /// </summary>
        internal FileWriter(IntPtr Handle) => _Handle = (UIntPtr)(ulong)Handle.ToInt64();
        /// <summary>
        /// Runs when the garbage collector finalizes the object, at a time the caller does not
        /// control; the class has no Dispose method, so the native writer stays allocated until
        /// then, and the release runs once for every constructed instance, whatever handle it
        /// holds.
        /// </summary>
        ~FileWriter() => CSAPPDLL.Release_FileWriter(_Handle);
        /// <summary>
        /// Factory for handles coming back from native calls: a zero handle yields null, so callers
        /// must null-check the result instead of getting a wrapper whose finalizer would release a
        /// zero handle.
        /// </summary>
        internal static FileWriter CreateFromHandle(nuint handle)
        {
            if (handle != UIntPtr.Zero)
            {
                return new FileWriter(handle);
            }
            return null;
        }

        /// <summary>
        /// Sends the path and then the unicode flag in one stream and returns a string read from
        /// the result handle; the overloads below fill in the missing arguments, so CreateFile()
        /// sends an empty path and false.
        /// </summary>
        public string CreateFile(string path, bool unicode)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream, path);
            CSAPPDLL.writeBool(stream, unicode);
            // The result handle is separate from the argument stream; the return value is read
            // from the result, not from the stream built above.
            nuint handle = CSAPPDLL.FileWriter_CreateFile(_Handle, stream);
            // Must run before readStringValue so that the string is only read from a result that
            // has passed the error check.
            CSAPPDLL.throwAndReleaseError(handle);
            string retValue = CSAPPDLL.readStringValue(handle);
            // The string has already been copied into retValue, so the result handle can be
            // released before returning.
            CSAPPDLL.releaseStream(handle);
            return retValue;
        }
        public string CreateFile(string path) => CreateFile(path, false);
        public string CreateFile() => CreateFile("", false);
        /// <summary>
        /// Count is sent as a signed int exactly as given; no range check happens here, so zero or
        /// a negative number reaches the native side unchanged.
        /// </summary>
        public void WriteLines(int Count)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream, Count);
            nuint handle = CSAPPDLL.FileWriter_WriteLines(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Takes no arguments, so no stream is created; the native call gets only the writer handle
        /// and the result is still checked and released.
        /// </summary>
        public void Reset()
        {
            nuint handle = CSAPPDLL.FileWriter_Reset(_Handle);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// The erase flag is the only argument; the parameterless overload below passes true, so a
        /// plain Close() always requests erasing.
        /// </summary>
        public void Close(bool erase)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeBool(stream, erase);
            nuint handle = CSAPPDLL.FileWriter_Close(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        public void Close() => Close(true);
        /// <summary>
        /// Lines is written before Interval, and both are unsigned, so a negative value cannot be
        /// passed from here; swapping the two write calls would swap what the native side receives.
        /// </summary>
        public void StartWriting(uint Lines, uint Interval)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeUInt(stream, Lines);
            CSAPPDLL.writeUInt(stream, Interval);
            nuint handle = CSAPPDLL.FileWriter_StartWriting(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Like Reset, a call with no arguments whose only outcome is an exception from the error
        /// check or a silent return.
        /// </summary>
        public void Stop()
        {
            nuint handle = CSAPPDLL.FileWriter_Stop(_Handle);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Writes the content then the flush flag into the stream; Write below builds the same
        /// two-field stream and differs only in the native entry point it calls.
        /// </summary>
        public void WriteLine(string Content, bool FlushBuffer)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream, Content);
            CSAPPDLL.writeBool(stream, FlushBuffer);
            nuint handle = CSAPPDLL.FileWriter_WriteLine(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Defaults FlushBuffer to true, so a single-argument WriteLine asks for a flush on every
        /// call.
        /// </summary>
        public void WriteLine(string Content) => WriteLine(Content, true);
        public void Write(string Content, bool FlushBuffer)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream, Content);
            CSAPPDLL.writeBool(stream, FlushBuffer);
            nuint handle = CSAPPDLL.FileWriter_Write(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Same default as WriteLine: omitting the flag requests a flush.
        /// </summary>
        public void Write(string Content) => Write(Content, true);
        /// <summary>
        /// Reads and writes the paused state directly on the native writer; no value is cached
        /// here, so two reads can return different results if native code changes the state between
        /// them.
        /// </summary>
        public bool Paused
        {
            get
            {
                nuint handle = CSAPPDLL.FileWriter_getPaused(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                // readBool runs only after the error check above, so a failed call raises an
                // exception instead of returning a bool read from an error result.
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                // The setter builds a stream holding just the new value and, unlike the getter,
                // reads nothing back.
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                // throwOrRelease takes the place of the getter's separate check and release steps,
                // because there is no return value to read in between.
                CSAPPDLL.throwOrRelease(CSAPPDLL.FileWriter_setPaused(_Handle, stream));
            }
        }
        /// <summary>
        /// Read-only: the path can be supplied only through CreateFile, and each read asks the
        /// native writer for the current value again.
        /// </summary>
        public string Path
        {
            get
            {
                nuint handle = CSAPPDLL.FileWriter_getPath(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                string value = CSAPPDLL.readStringValue(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
        }
        /// <summary>
        /// Exposes the raw handle without transferring ownership: the finalizer still releases it
        /// when this wrapper is collected, so keeping only the number does not keep the native
        /// writer alive.
        /// </summary>
        public nuint Handle { get { return _Handle; } }
    }

    /// <summary>
    /// Managed wrapper around one native settings object; its construction, null-for-zero factory
    /// and finalizer follow the same rules as FileWriter, and every property below is a live get or
    /// set on the native object.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Handle passed to every Settings call and released by the finalizer; it is assigned only
        /// in a constructor.
        /// </summary>
        private nuint _Handle = UIntPtr.Zero;
        public Settings(nuint Handle) => _Handle = Handle;
        /// <summary>
        /// Same bit-preserving conversion as in FileWriter: -1 becomes a handle with all bits set,
        /// and any other value keeps its bits unchanged.
        /// </summary>
        internal Settings(IntPtr Handle) => _Handle = (UIntPtr)(ulong)Handle.ToInt64();
        /// <summary>
        /// Releases the native settings object when the garbage collector finalizes this wrapper;
        /// with no Dispose method, there is no earlier way to release it from this class.
        /// </summary>
        ~Settings() => CSAPPDLL.Release_Settings(_Handle);
        /// <summary>
        /// Returns null for a zero handle, so a failed native lookup shows up to the caller as a
        /// null reference rather than an unusable wrapper.
        /// </summary>
        internal static Settings CreateFromHandle(nuint handle)
        {
            if (handle != UIntPtr.Zero)
            {
                return new Settings(handle);
            }
            return null;
        }

        /// <summary>
        /// Takes no arguments; the only observable outcome here is an exception from the error
        /// check or a normal return.
        /// </summary>
        public void ResetColors()
        {
            nuint handle = CSAPPDLL.Settings_ResetColors(_Handle);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Sends one string per call; this wrapper does no validation or de-duplication, so an
        /// empty or repeated pattern is forwarded unchanged.
        /// </summary>
        public void AddTimePattern(string Pattern)
        {
            nuint stream = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream, Pattern);
            nuint handle = CSAPPDLL.Settings_AddTimePattern(_Handle, stream);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Push and Pop take no arguments and return nothing; any rule about how they must be
        /// paired is kept on the native side, since this class keeps no count of its own.
        /// </summary>
        public void Push()
        {
            nuint handle = CSAPPDLL.Settings_Push(_Handle);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        public void Pop()
        {
            nuint handle = CSAPPDLL.Settings_Pop(_Handle);
            CSAPPDLL.throwAndReleaseError(handle);
            CSAPPDLL.releaseStream(handle);
        }
        /// <summary>
        /// Each size, count and interval property below follows one pattern: the getter reads an
        /// unsigned value after the error check, and the setter writes one unsigned value and hands
        /// the result to throwOrRelease.
        /// </summary>
        public uint FindBlockSize
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindBlockSize(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                // The value is read from the result handle only after the error check, then copied
                // into a local so the handle can be released before returning.
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                // Because the type is uint, values from 0 to 4294967295 can be sent; no range
                // check happens here, so limits such as rejecting zero are up to the native side.
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindBlockSize(_Handle, stream));
            }
        }
        public uint FindBlockCount
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindBlockCount(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindBlockCount(_Handle, stream));
            }
        }
        public uint FindBlockDivider
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindBlockDivider(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindBlockDivider(_Handle, stream));
            }
        }
        /// <summary>
        /// The name suggests a cap on search matches, but the wrapper only forwards the number; a
        /// value of zero is passed through unchanged.
        /// </summary>
        public uint MaxFindMatchCount
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getMaxFindMatchCount(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setMaxFindMatchCount(_Handle, stream));
            }
        }
        /// <summary>
        /// Setting the buffer size is a separate native call that takes effect only on the native
        /// side; reading it back afterwards makes another round trip rather than returning a cached
        /// copy.
        /// </summary>
        public uint BufferSize
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getBufferSize(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setBufferSize(_Handle, stream));
            }
        }
        /// <summary>
        /// The value is sent as a plain unsigned number; this code does not fix its unit.
        /// </summary>
        public uint UpdateInterval
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getUpdateInterval(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setUpdateInterval(_Handle, stream));
            }
        }
        /// <summary>
        /// Every color property from here on is a bare uint sent and returned as is; no channel
        /// layout or conversion is applied in this file, so callers must use whatever encoding the
        /// native side expects.
        /// </summary>
        public uint StandardBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getStandardBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                // A failed set raises an exception through throwOrRelease; there is no return
                // value, so a successful set is silent.
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setStandardBackgroundColor(_Handle, stream));
            }
        }
        public uint StandardForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getStandardForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setStandardForegroundColor(_Handle, stream));
            }
        }
        public uint ExactLineForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getExactLineForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setExactLineForegroundColor(_Handle, stream));
            }
        }
        public uint ExactLineBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getExactLineBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setExactLineBackgroundColor(_Handle, stream));
            }
        }
        public uint FindMatchForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindMatchForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindMatchForegroundColor(_Handle, stream));
            }
        }
        /// <summary>
        /// Like every setter in this class, this one sends a single value per native call, so
        /// changing several colors means one round trip each.
        /// </summary>
        public uint FindMatchBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindMatchBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindMatchBackgroundColor(_Handle, stream));
            }
        }
        public uint CurrentLineForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getCurrentLineForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setCurrentLineForegroundColor(_Handle, stream));
            }
        }
        public uint CurrentLineBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getCurrentLineBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setCurrentLineBackgroundColor(_Handle, stream));
            }
        }
        public uint EstimatedLineForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getEstimatedLineForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setEstimatedLineForegroundColor(_Handle, stream));
            }
        }
        /// <summary>
        /// Reads of different colors are independent native calls, so reading a foreground and a
        /// background color one after the other is not an atomic snapshot.
        /// </summary>
        public uint EstimatedLineBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getEstimatedLineBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setEstimatedLineBackgroundColor(_Handle, stream));
            }
        }
        public uint DeltaTimeForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getDeltaTimeForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setDeltaTimeForegroundColor(_Handle, stream));
            }
        }
        public uint DeltaTimeBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getDeltaTimeBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setDeltaTimeBackgroundColor(_Handle, stream));
            }
        }
        public uint OutputGoodForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputGoodForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputGoodForegroundColor(_Handle, stream));
            }
        }
        public uint OutputGoodBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputGoodBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputGoodBackgroundColor(_Handle, stream));
            }
        }
        public uint OutputWarningForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputWarningForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputWarningForegroundColor(_Handle, stream));
            }
        }
        public uint OutputWarningBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputWarningBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputWarningBackgroundColor(_Handle, stream));
            }
        }
        public uint OutputErrorForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputErrorForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputErrorForegroundColor(_Handle, stream));
            }
        }
        public uint OutputErrorBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputErrorBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputErrorBackgroundColor(_Handle, stream));
            }
        }
        public uint SelectionForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getSelectionForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setSelectionForegroundColor(_Handle, stream));
            }
        }
        public uint SelectionBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getSelectionBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setSelectionBackgroundColor(_Handle, stream));
            }
        }
        /// <summary>
        /// Markup colors have no foreground or background pair; like every other color here, the
        /// value is a single uint sent without change.
        /// </summary>
        public uint FindMarkupColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getFindMarkupColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setFindMarkupColor(_Handle, stream));
            }
        }
        public uint BookmarkMarkupColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getBookmarkMarkupColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setBookmarkMarkupColor(_Handle, stream));
            }
        }
        public uint OutputStandardForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputStandardForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputStandardForegroundColor(_Handle, stream));
            }
        }
        public uint OutputStandardBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getOutputStandardBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setOutputStandardBackgroundColor(_Handle, stream));
            }
        }
        public uint HighlightForegroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getHighlightForegroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setHighlightForegroundColor(_Handle, stream));
            }
        }
        public uint HighlightBackgroundColor
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getHighlightBackgroundColor(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setHighlightBackgroundColor(_Handle, stream));
            }
        }
        /// <summary>
        /// Boolean properties follow the same shape as the uint ones, but use readBool and
        /// writeBool, so the stream holds one bool instead of one unsigned value.
        /// </summary>
        public bool StoreLineInfos
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getStoreLineInfos(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setStoreLineInfos(_Handle, stream));
            }
        }
        /// <summary>
        /// An unsigned size sent as given; a value of zero is forwarded without any check here.
        /// </summary>
        public uint ThreadSplitBufferSize
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getThreadSplitBufferSize(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setThreadSplitBufferSize(_Handle, stream));
            }
        }
        /// <summary>
        /// A thread count sent as an unsigned value; this code does not clamp it to the number of
        /// processors or reject zero.
        /// </summary>
        public uint LineThreads
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getLineThreads(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                uint value = CSAPPDLL.readUInt(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeUInt(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setLineThreads(_Handle, stream));
            }
        }
        /// <summary>
        /// A live flag on the native settings; setting it here issues one native call and does
        /// nothing on the managed side.
        /// </summary>
        public bool DumpOutputToStdout
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getDumpOutputToStdout(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setDumpOutputToStdout(_Handle, stream));
            }
        }
        /// <summary>
        /// Each read calls Settings_getTailOpen again instead of reusing an earlier result.
        /// </summary>
        public bool TailOpen
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getTailOpen(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setTailOpen(_Handle, stream));
            }
        }
        /// <summary>
        /// Setting this flag only changes the native value; this wrapper starts no reload itself.
        /// </summary>
        public bool ReloadFilters
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getReloadFilters(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setReloadFilters(_Handle, stream));
            }
        }
        /// <summary>
        /// Last of the boolean settings; like the others, the value written is the only content of
        /// the stream passed to the native setter.
        /// </summary>
        public bool DetectPatterns
        {
            get
            {
                nuint handle = CSAPPDLL.Settings_getDetectPatterns(_Handle);
                CSAPPDLL.throwAndReleaseError(handle);
                bool value = CSAPPDLL.readBool(handle);
                CSAPPDLL.releaseStream(handle);
                return value;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Settings_setDetectPatterns(_Handle, stream));
            }
        }
        /// <summary>
        /// Returns the raw handle while this wrapper keeps ownership: the finalizer still releases
        /// it, so the number is valid only while this object has not been finalized.
        /// </summary>
        public nuint Handle { get { return _Handle; } }
    }
}
