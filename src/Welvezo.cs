/*
 * Wraps a native view handle and forwards each operation to CSAPPDLL through a request and
 * response stream protocol. A call with arguments creates a stream and writes the arguments in a
 * fixed order: enums as ints, arrays as a count followed by their items, and optional objects as a
 * presence flag followed by their data. It then passes the handle and the stream to a View_ entry
 * point; calls without arguments pass only the handle. The response stream goes to
 * throwAndReleaseError before any result is read from it. Methods then call releaseStream once a
 * result is copied out, while property setters hand the response to throwOrRelease instead. The
 * only state is _Handle, which every instance member uses, and each convenience overload fills in
 * defaults and delegates to its full signature.
 */
using System;
using System.Linq;
using System.IO;

namespace Welvezo
{
    public class View
    {
        /// <summary>
        /// Native handle that identifies this view to CSAPPDLL and is passed as the first argument
        /// of every native call. It starts as zero and only a constructor sets it, so a View built
        /// with zero keeps sending zero.
        /// </summary>
        nuint _Handle = UIntPtr.Zero;

        /// <summary>
        /// Stores the handle exactly as given, zero included; CreateFromHandle is the path that
        /// turns a zero handle into null instead of a wrapper.
        /// </summary>
        public View(nuint Handle)
        {
            this._Handle = Handle;
        }

        /// <summary>
        /// Converts the IntPtr through its 64-bit value, so an IntPtr holding 4096 becomes the
        /// nuint 4096.
        /// </summary>
        internal View(System.IntPtr Handle)
        {
            this._Handle = (nuint)Handle.ToInt64();
        }

        /// <summary>
        /// Release_View is called only from this finalizer, so the native view is released when the
        /// garbage collector finalizes this wrapper, not at a known point. Close, CloseAndDelete
        /// and CloseAllButThis make their own native calls and do not suppress finalization. Each
        /// wrapper releases its own handle, so two wrappers created for the same handle each call
        /// Release_View.
        /// </summary>
        ~View()
        {
            CSAPPDLL.Release_View(this._Handle);
        }

        /// <summary>
        /// Maps a zero handle to null and any other handle to a new wrapper, so Duplicate,
        /// SaveSelectionAs, SaveCopyAs and SnippetView return null when the native side reports no
        /// view. Each call makes a distinct object even for an equal handle, so compare views by
        /// Handle, not by reference.
        /// </summary>
        internal static View CreateFromHandle(nuint handle) => handle != System.UIntPtr.Zero ? new View(handle) : null;

        public void Close()
        {
            nuint stream = CSAPPDLL.View_Close(this._Handle);
            // If throwAndReleaseError throws, the releaseStream call below does not run and the
            // exception leaves this method; no value is read from the response here.
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public uint Find(
          string expression,
          bool matchCase,
          SearchType searchType,
          CollectTarget collectType,
          bool suppressPositionChange)
        {
            // Arguments are written by position: expression, matchCase, searchType and collectType
            // as their int values, then suppressPositionChange. Nothing in the stream labels the
            // fields, so this order must match what View_Find reads.
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, expression);
            CSAPPDLL.writeBool(stream1, matchCase);
            CSAPPDLL.writeInt(stream1, (int)searchType);
            CSAPPDLL.writeInt(stream1, (int)collectType);
            CSAPPDLL.writeBool(stream1, suppressPositionChange);
            nuint stream2 = CSAPPDLL.View_Find(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            // The match count is read from the response as a uint, and it must be read before
            // releaseStream is called on that stream.
            uint num = CSAPPDLL.readUInt(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        /// <summary>
        /// Sends suppressPositionChange as false and is otherwise the full call.
        /// </summary>
        public uint Find(
          string expression,
          bool matchCase,
          SearchType searchType,
          CollectTarget collectType)
        {
            return this.Find(expression, matchCase, searchType, collectType, false);
        }

        /// <summary>
        /// Defaults collectType to CollectTarget.Strings and suppressPositionChange to false.
        /// </summary>
        public uint Find(string expression, bool matchCase, SearchType searchType) => this.Find(expression, matchCase, searchType, CollectTarget.Strings, false);

        public uint Find(string expression, bool matchCase) => this.Find(expression, matchCase, SearchType.PlainText, CollectTarget.Strings, false);

        /// <summary>
        /// Find("error") is the same call as Find("error", true, SearchType.PlainText,
        /// CollectTarget.Strings, false), so the default search is case-sensitive plain text.
        /// </summary>
        public uint Find(string expression) => this.Find(expression, true, SearchType.PlainText, CollectTarget.Strings, false);

        public void StopFind()
        {
            // The request carries only the handle; the response is checked and released without
            // being read.
            nuint stream = CSAPPDLL.View_StopFind(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Writes the same first four fields as Find, in the same order, but no
        /// suppressPositionChange flag. Unlike Find it reads nothing back from the response.
        /// </summary>
        public void StartFind(
          string expression,
          bool matchCase,
          SearchType searchType,
          CollectTarget collectType)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, expression);
            CSAPPDLL.writeBool(stream1, matchCase);
            CSAPPDLL.writeInt(stream1, (int)searchType);
            CSAPPDLL.writeInt(stream1, (int)collectType);
            nuint stream2 = CSAPPDLL.View_StartFind(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void StartFind(string expression, bool matchCase, SearchType searchType) => this.StartFind(expression, matchCase, searchType, CollectTarget.Strings);

        public void StartFind(string expression, bool matchCase) => this.StartFind(expression, matchCase, SearchType.PlainText, CollectTarget.Strings);

        /// <summary>
        /// Uses the same defaults as Find: case-sensitive, plain text, CollectTarget.Strings.
        /// </summary>
        public void StartFind(string expression) => this.StartFind(expression, true, SearchType.PlainText, CollectTarget.Strings);

        public void FindMatchesToBookmarks()
        {
            nuint stream = CSAPPDLL.View_FindMatchesToBookmarks(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// LinesBefore is written before LinesAfter, both as ints. The overloads fill a missing
        /// count with 0, so SelectFindMatches(2) sends 2 and 0, and SelectFindMatches() sends 0 and
        /// 0.
        /// </summary>
        public void SelectFindMatches(int LinesBefore, int LinesAfter)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, LinesBefore);
            CSAPPDLL.writeInt(stream1, LinesAfter);
            nuint stream2 = CSAPPDLL.View_SelectFindMatches(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void SelectFindMatches(int LinesBefore) => this.SelectFindMatches(LinesBefore, 0);

        public void SelectFindMatches() => this.SelectFindMatches(0, 0);

        public void KeepSelectionOnly()
        {
            nuint stream = CSAPPDLL.View_KeepSelectionOnly(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void ToggleBookmark()
        {
            nuint stream = CSAPPDLL.View_ToggleBookmark(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// The response holds a handle read with readUIntPtr. A zero handle becomes null through
        /// CreateFromHandle, so callers must check the result before using it.
        /// </summary>
        public View SaveSelectionAs(string FileName, bool OverwriteExisting)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, FileName);
            CSAPPDLL.writeBool(stream1, OverwriteExisting);
            nuint stream2 = CSAPPDLL.View_SaveSelectionAs(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            View viewFromHandle = View.CreateFromHandle(CSAPPDLL.readUIntPtr(stream2));
            CSAPPDLL.releaseStream(stream2);
            return viewFromHandle;
        }

        /// <summary>
        /// Sends OverwriteExisting as false.
        /// </summary>
        public View SaveSelectionAs(string FileName) => this.SaveSelectionAs(FileName, false);

        public void Resume()
        {
            nuint stream = CSAPPDLL.View_Resume(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void Clear()
        {
            nuint stream = CSAPPDLL.View_Clear(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Returns a new wrapper around the handle the native call reports, or null if it reports
        /// zero. The new wrapper has its own finalizer and therefore its own Release_View call.
        /// </summary>
        public View Duplicate()
        {
            nuint stream1 = CSAPPDLL.View_Duplicate(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream1);
            View viewFromHandle = View.CreateFromHandle(CSAPPDLL.readUIntPtr(stream1));
            CSAPPDLL.releaseStream(stream1);
            return viewFromHandle;
        }

        /// <summary>
        /// Sends expression, matchCase and searchType as an int; unlike Find there is no collect
        /// target. The shorter overloads default to case-sensitive plain text.
        /// </summary>
        public void AddFilter(string expression, bool matchCase, SearchType searchType)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, expression);
            CSAPPDLL.writeBool(stream1, matchCase);
            CSAPPDLL.writeInt(stream1, (int)searchType);
            nuint stream2 = CSAPPDLL.View_AddFilter(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void AddFilter(string expression, bool matchCase) => this.AddFilter(expression, matchCase, SearchType.PlainText);

        public void AddFilter(string expression) => this.AddFilter(expression, true, SearchType.PlainText);

        /// <summary>
        /// RemoveMatches is written before Wait, and both are bare bools, so swapping the two
        /// writes would silently swap their meaning on the receiving side.
        /// </summary>
        public void ApplyFilter(bool RemoveMatches, bool Wait)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeBool(stream1, RemoveMatches);
            CSAPPDLL.writeBool(stream1, Wait);
            nuint stream2 = CSAPPDLL.View_ApplyFilter(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// Sends Wait as true.
        /// </summary>
        public void ApplyFilter(bool RemoveMatches) => this.ApplyFilter(RemoveMatches, true);

        public void ClearFilters()
        {
            nuint stream = CSAPPDLL.View_ClearFilters(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void CloseAndDelete()
        {
            nuint stream = CSAPPDLL.View_CloseAndDelete(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Index is sent as an int and the result comes back as a long. No range check happens
        /// here, so an out-of-range index goes to the native call unchanged.
        /// </summary>
        public long GetSelectedLine(int Index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, Index);
            nuint stream2 = CSAPPDLL.View_GetSelectedLine(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            long num = CSAPPDLL.readLong(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        /// <summary>
        /// Index is sent as a long and the result is returned as read, with no conversion in this
        /// wrapper.
        /// </summary>
        public long GetTime(long Index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeLong(stream1, Index);
            nuint stream2 = CSAPPDLL.View_GetTime(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            long num = CSAPPDLL.readLong(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        /// <summary>
        /// The line number goes out as a long; the returned text is read with readStringValue
        /// before the stream is released.
        /// </summary>
        public string GetLineContent(long Line)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeLong(stream1, Line);
            nuint stream2 = CSAPPDLL.View_GetLineContent(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            string stringValue = CSAPPDLL.readStringValue(stream2);
            CSAPPDLL.releaseStream(stream2);
            return stringValue;
        }

        /// <summary>
        /// The request carries only the handle; nothing is read back.
        /// </summary>
        public void AddFindMatchesToSnippets()
        {
            nuint stream = CSAPPDLL.View_AddFindMatchesToSnippets(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void AddSelectionToSnippets()
        {
            nuint stream = CSAPPDLL.View_AddSelectionToSnippets(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void ClearSnippets()
        {
            nuint stream = CSAPPDLL.View_ClearSnippets(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Writes line as a long, followed by extend and add. The overloads send false for any flag
        /// left out, so Select(5) sends 5, false, false.
        /// </summary>
        public void Select(long line, bool extend, bool add)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeLong(stream1, line);
            CSAPPDLL.writeBool(stream1, extend);
            CSAPPDLL.writeBool(stream1, add);
            nuint stream2 = CSAPPDLL.View_Select(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void Select(long line, bool extend) => this.Select(line, extend, false);

        public void Select(long line) => this.Select(line, false, false);

        public void ClearFindResults()
        {
            nuint stream = CSAPPDLL.View_ClearFindResults(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void BackToOrigin()
        {
            nuint stream = CSAPPDLL.View_BackToOrigin(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Only the file name is sent, and nothing is read back. SaveSelectionAs and SaveCopyAs, by
        /// contrast, return a View.
        /// </summary>
        public void SaveAs(string FileName)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, FileName);
            nuint stream2 = CSAPPDLL.View_SaveAs(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void Save()
        {
            nuint stream = CSAPPDLL.View_Save(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void AddBookmarksToSnippets()
        {
            nuint stream = CSAPPDLL.View_AddBookmarksToSnippets(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void InvertSelection()
        {
            nuint stream = CSAPPDLL.View_InvertSelection(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void SelectAll()
        {
            nuint stream = CSAPPDLL.View_SelectAll(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void ClearSelection()
        {
            nuint stream = CSAPPDLL.View_ClearSelection(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// OpenFiles is the only argument, and the parameterless overload sends true.
        /// </summary>
        public void SplitThreads(bool OpenFiles)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeBool(stream1, OpenFiles);
            nuint stream2 = CSAPPDLL.View_SplitThreads(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void SplitThreads() => this.SplitThreads(true);

        /// <summary>
        /// index is sent as a uint. The FindMatchInfo is built from the response stream before
        /// releaseStream runs, so whatever it reads is taken while the stream is still held.
        /// </summary>
        public FindMatchInfo GetFindMatchInfo(uint index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeUInt(stream1, index);
            nuint stream2 = CSAPPDLL.View_GetFindMatchInfo(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            FindMatchInfo findMatchInfo = new FindMatchInfo(stream2, false);
            CSAPPDLL.releaseStream(stream2);
            return findMatchInfo;
        }

        public void AppendFile(string filePath)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, filePath);
            nuint stream2 = CSAPPDLL.View_AppendFile(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void CloseAllButThis()
        {
            nuint stream = CSAPPDLL.View_CloseAllButThis(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void DeleteSelection()
        {
            nuint stream = CSAPPDLL.View_DeleteSelection(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Reads a DecoratedValue array from the response before the stream is released; the false
        /// argument is passed to readArray unchanged.
        /// </summary>
        public DecoratedValue[] GetStringCountValues()
        {
            nuint stream1 = CSAPPDLL.View_GetStringCountValues(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream1);
            DecoratedValue[] result = DecoratedValue.readArray(stream1, false);
            CSAPPDLL.releaseStream(stream1);
            return result;
        }

        /// <summary>
        /// Writes the number of expressions, then each string, then the same trailing fields as
        /// Find. For {"a", "b"} the stream holds 2, "a", "b", matchCase, searchType, collectType
        /// and suppressPositionChange. A null array throws NullReferenceException at
        /// expressions.Length after createStream and before any View_ call; an empty array sends a
        /// count of 0.
        /// </summary>
        public uint MultiFind(
          string[] expressions,
          bool matchCase,
          SearchType searchType,
          CollectTarget collectType,
          bool suppressPositionChange)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, expressions.Length);
            foreach (string str in expressions)
                CSAPPDLL.writeString(stream1, str);
            CSAPPDLL.writeBool(stream1, matchCase);
            CSAPPDLL.writeInt(stream1, (int)searchType);
            CSAPPDLL.writeInt(stream1, (int)collectType);
            CSAPPDLL.writeBool(stream1, suppressPositionChange);
            nuint stream2 = CSAPPDLL.View_MultiFind(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            uint num = CSAPPDLL.readUInt(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        public uint MultiFind(
          string[] expressions,
          bool matchCase,
          SearchType searchType,
          CollectTarget collectType)
        {
            return this.MultiFind(expressions, matchCase, searchType, collectType, false);
        }

        public uint MultiFind(
          string[] expressions,
          bool matchCase,
          SearchType searchType)
        {
            return this.MultiFind(expressions, matchCase, searchType, CollectTarget.Strings, false);
        }

        public uint MultiFind(string[] expressions, bool matchCase) => this.MultiFind(expressions, matchCase, SearchType.PlainText, CollectTarget.Strings, false);

        /// <summary>
        /// Uses the same defaults as Find(expression): case-sensitive plain text, collecting
        /// Strings, with no position-change suppression.
        /// </summary>
        public uint MultiFind(string[] expressions) => this.MultiFind(expressions, true, SearchType.PlainText, CollectTarget.Strings, false);

        public void SendPositionSync()
        {
            nuint stream = CSAPPDLL.View_SendPositionSync(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// index is sent as a uint and the match comes back as a long.
        /// </summary>
        public long GetFindMatch(uint index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeUInt(stream1, index);
            nuint stream2 = CSAPPDLL.View_GetFindMatch(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            long num = CSAPPDLL.readLong(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        /// <summary>
        /// patternIndex is sent as an int and a double array is read back; the parameterless
        /// overload asks for pattern 0.
        /// </summary>
        public double[] GetDoubleValues(int patternIndex)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, patternIndex);
            nuint stream2 = CSAPPDLL.View_GetDoubleValues(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            double[] doubleArray = CSAPPDLL.readDoubleArray(stream2);
            CSAPPDLL.releaseStream(stream2);
            return doubleArray;
        }

        public double[] GetDoubleValues() => this.GetDoubleValues(0);

        /// <summary>
        /// Has the same request and response shape as GetDoubleValues but calls
        /// View_GetTimeStampValues.
        /// </summary>
        public double[] GetTimeStampValues(int patternIndex)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, patternIndex);
            nuint stream2 = CSAPPDLL.View_GetTimeStampValues(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            double[] doubleArray = CSAPPDLL.readDoubleArray(stream2);
            CSAPPDLL.releaseStream(stream2);
            return doubleArray;
        }

        public double[] GetTimeStampValues() => this.GetTimeStampValues(0);

        public void WaitForValidLines()
        {
            nuint stream = CSAPPDLL.View_WaitForValidLines(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        public void SyncBlock()
        {
            nuint stream = CSAPPDLL.View_SyncBlock(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// No request stream is sent. The OutputValue is constructed from the response stream
        /// before releaseStream, so it reads its data while the stream is still held.
        /// </summary>
        public OutputValue CreateValue()
        {
            nuint stream1 = CSAPPDLL.View_CreateValue(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream1);
            OutputValue outputValue = new OutputValue(stream1, false);
            CSAPPDLL.releaseStream(stream1);
            return outputValue;
        }

        public void RemoveValue(string value)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, value);
            nuint stream2 = CSAPPDLL.View_RemoveValue(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// A null value is sent as a single false flag; otherwise a true flag is followed by
        /// whatever value.WriteStream writes. The flag comes first so the receiving side can tell
        /// whether value data follows it.
        /// </summary>
        public void AddValue(OutputValue value)
        {
            nuint stream1 = CSAPPDLL.createStream();
            if (value == null)
            {
                CSAPPDLL.writeBool(stream1, false);
            }
            else
            {
                CSAPPDLL.writeBool(stream1, true);
                value.WriteStream(stream1);
            }
            nuint stream2 = CSAPPDLL.View_AddValue(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void RemoveAllValues()
        {
            nuint stream = CSAPPDLL.View_RemoveAllValues(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Writes Expression, then Remove, then Wait. The two-argument overload sends Wait as true.
        /// </summary>
        public void FilterContent(string Expression, bool Remove, bool Wait)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, Expression);
            CSAPPDLL.writeBool(stream1, Remove);
            CSAPPDLL.writeBool(stream1, Wait);
            nuint stream2 = CSAPPDLL.View_FilterContent(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void FilterContent(string Expression, bool Remove) => this.FilterContent(Expression, Remove, true);

        /// <summary>
        /// Index is sent as a long and the result is returned exactly as read.
        /// </summary>
        public long GetDeltaTime(long Index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeLong(stream1, Index);
            nuint stream2 = CSAPPDLL.View_GetDeltaTime(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            long num = CSAPPDLL.readLong(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        public void StopFilter()
        {
            nuint stream = CSAPPDLL.View_StopFilter(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Both the index sent and the count returned are uints.
        /// </summary>
        public uint GetMatchCount(uint index)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeUInt(stream1, index);
            nuint stream2 = CSAPPDLL.View_GetMatchCount(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            uint num = CSAPPDLL.readUInt(stream2);
            CSAPPDLL.releaseStream(stream2);
            return num;
        }

        public void ClearAllValues()
        {
            nuint stream = CSAPPDLL.View_ClearAllValues(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Sends one string; the call pairs with ClearAllValues, which sends none.
        /// </summary>
        public void ClearValue(string value)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, value);
            nuint stream2 = CSAPPDLL.View_ClearValue(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// Writes targetPane, a presence flag for targetView, that view's Handle when present, then
        /// dockMode as an int and targetTabIndex. A null targetView sends only false in its slot,
        /// so the stream is one field shorter: (1, null, mode, 0) writes 1, false, mode, 0.
        /// </summary>
        public void Move(int targetPane, View targetView, DockMode dockMode, int targetTabIndex)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, targetPane);
            if (targetView == null)
            {
                CSAPPDLL.writeBool(stream1, false);
            }
            else
            {
                CSAPPDLL.writeBool(stream1, true);
                CSAPPDLL.writeUIntPtr(stream1, targetView.Handle);
            }
            CSAPPDLL.writeInt(stream1, (int)dockMode);
            CSAPPDLL.writeInt(stream1, targetTabIndex);
            nuint stream2 = CSAPPDLL.View_Move(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void AddLineToSnippets(long line)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeLong(stream1, line);
            nuint stream2 = CSAPPDLL.View_AddLineToSnippets(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// Count-prefixed: {10, 20} writes 2, 10, 20. A null array throws at line.Length before the
        /// native call.
        /// </summary>
        public void AddLinesToSnippets(long[] line)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, line.Length);
            foreach (long val in line)
                CSAPPDLL.writeLong(stream1, val);
            nuint stream2 = CSAPPDLL.View_AddLinesToSnippets(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// Add is the only argument, and the result is a bool read from the response. The
        /// parameterless overload sends false.
        /// </summary>
        public bool CopySelection(bool Add)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeBool(stream1, Add);
            nuint stream2 = CSAPPDLL.View_CopySelection(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            bool flag = CSAPPDLL.readBool(stream2);
            CSAPPDLL.releaseStream(stream2);
            return flag;
        }

        public bool CopySelection() => this.CopySelection(false);

        /// <summary>
        /// The returned view is null when the native side reports a zero handle.
        /// </summary>
        public View SaveCopyAs(string FileName, bool Open)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, FileName);
            CSAPPDLL.writeBool(stream1, Open);
            nuint stream2 = CSAPPDLL.View_SaveCopyAs(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            View viewFromHandle = View.CreateFromHandle(CSAPPDLL.readUIntPtr(stream2));
            CSAPPDLL.releaseStream(stream2);
            return viewFromHandle;
        }

        /// <summary>
        /// Unlike SaveSelectionAs, whose short overload sends false, this overload sends its flag
        /// (Open) as true.
        /// </summary>
        public View SaveCopyAs(string FileName) => this.SaveCopyAs(FileName, true);

        /// <summary>
        /// Writes the number of changes, then each Modification's own serialized form in array
        /// order, then wait. A null array throws at changes.Length; a null element throws
        /// NullReferenceException partway through, before View_Modify is reached. Modify(changes)
        /// sends wait as true.
        /// </summary>
        public void Modify(Modification[] changes, bool wait)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, changes.Length);
            foreach (Modification change in changes)
                change.WriteStream(stream1);
            CSAPPDLL.writeBool(stream1, wait);
            nuint stream2 = CSAPPDLL.View_Modify(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void Modify(Modification[] changes) => this.Modify(changes, true);

        public void Edit()
        {
            nuint stream = CSAPPDLL.View_Edit(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream);
            CSAPPDLL.releaseStream(stream);
        }

        /// <summary>
        /// Writes the filter count, each FilterSetting through its WriteStream in array order, then
        /// Remove and Wait. A null element throws before View_FilterContentEx is called. The short
        /// overload sends Wait as true.
        /// </summary>
        public void FilterContentEx(FilterSetting[] Filters, bool Remove, bool Wait)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(stream1, Filters.Length);
            foreach (FilterSetting filter in Filters)
                filter.WriteStream(stream1);
            CSAPPDLL.writeBool(stream1, Remove);
            CSAPPDLL.writeBool(stream1, Wait);
            nuint stream2 = CSAPPDLL.View_FilterContentEx(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        public void FilterContentEx(FilterSetting[] Filters, bool Remove) => this.FilterContentEx(Filters, Remove, true);

        /// <summary>
        /// No request stream is sent; the pattern comes back as a string.
        /// </summary>
        public string DetectTimePattern()
        {
            nuint stream1 = CSAPPDLL.View_DetectTimePattern(this._Handle);
            CSAPPDLL.throwAndReleaseError(stream1);
            string stringValue = CSAPPDLL.readStringValue(stream1);
            CSAPPDLL.releaseStream(stream1);
            return stringValue;
        }

        /// <summary>
        /// Sends UseTempDir and then Count, and returns the string array read from the response.
        /// </summary>
        public string[] SplitFile(bool UseTempDir, int Count)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeBool(stream1, UseTempDir);
            CSAPPDLL.writeInt(stream1, Count);
            nuint stream2 = CSAPPDLL.View_SplitFile(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            string[] stringArray = CSAPPDLL.readStringArray(stream2);
            CSAPPDLL.releaseStream(stream2);
            return stringArray;
        }

        /// <summary>
        /// Only the path is sent, and nothing is read back.
        /// </summary>
        public void Open(string FilePath)
        {
            nuint stream1 = CSAPPDLL.createStream();
            CSAPPDLL.writeString(stream1, FilePath);
            nuint stream2 = CSAPPDLL.View_Open(this._Handle, stream1);
            CSAPPDLL.throwAndReleaseError(stream2);
            CSAPPDLL.releaseStream(stream2);
        }

        /// <summary>
        /// The getter and setter each make a native call and nothing is cached, so a read right
        /// after a write returns whatever the native side reports at that moment.
        /// </summary>
        public long CurrentLine
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getCurrentLine(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                long num = CSAPPDLL.readLong(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeLong(stream, value);
                // Setters pass the response to throwOrRelease in a single step instead of the
                // throwAndReleaseError and releaseStream pair that getters use, and they read
                // nothing back.
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setCurrentLine(this._Handle, stream));
            }
        }

        /// <summary>
        /// Read afresh on each access, so a loop such as for (i = 0; i &lt; view.Lines; i++) makes
        /// a native call on every iteration; copy the value to a local first.
        /// </summary>
        public long Lines
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getLines(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                long num = CSAPPDLL.readLong(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        /// <summary>
        /// Returned as an int, while GetSelectedLine returns long line numbers.
        /// </summary>
        public int SelectedLines
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getSelectedLines(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                int num = CSAPPDLL.readInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public string Path
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getPath(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
        }

        /// <summary>
        /// Both get and set make a round trip on every access; the flag is stored only on the
        /// native side.
        /// </summary>
        public bool DeleteOnClose
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getDeleteOnClose(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setDeleteOnClose(this._Handle, stream));
            }
        }

        /// <summary>
        /// Each get creates a new View wrapper, or returns null for a zero handle, so two reads
        /// give different objects with separate finalizers.
        /// </summary>
        public View SnippetView
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getSnippetView(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                View viewFromHandle = View.CreateFromHandle(CSAPPDLL.readUIntPtr(stream1));
                CSAPPDLL.releaseStream(stream1);
                return viewFromHandle;
            }
        }

        /// <summary>
        /// Read as a uint on each access, the same type that Find and MultiFind return.
        /// </summary>
        public uint FindMatches
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getFindMatches(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                uint num = CSAPPDLL.readUInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public long Size
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getSize(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                long num = CSAPPDLL.readLong(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public bool LinePositionsValid
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getLinePositionsValid(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
        }

        public string Name
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getName(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
        }

        public string Title
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getTitle(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
        }

        /// <summary>
        /// Read as a double from the response on every access.
        /// </summary>
        public double LastSearchTime
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getLastSearchTime(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                double num = CSAPPDLL.readDouble(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public string CurrentLineContent
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getCurrentLineContent(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
        }

        /// <summary>
        /// Each get reads a new uint array from the response, so changes to the returned array do
        /// not reach the native side.
        /// </summary>
        public uint[] PatternMatchCounts
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getPatternMatchCounts(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                uint[] uintArray = CSAPPDLL.readUIntArray(stream1);
                CSAPPDLL.releaseStream(stream1);
                return uintArray;
            }
        }

        /// <summary>
        /// The getter reads and the setter writes one string per access through View_getFilter and
        /// View_setFilter.
        /// </summary>
        public string Filter
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getFilter(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeString(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setFilter(this._Handle, stream));
            }
        }

        public string Highlighting
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getHighlighting(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeString(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setHighlighting(this._Handle, stream));
            }
        }

        public bool IndexRunning
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getIndexRunning(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
        }

        public bool FindRunning
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getFindRunning(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
        }

        public bool FilterRunning
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getFilterRunning(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
        }

        /// <summary>
        /// A long value read or written by a native call on each access, like CurrentLine.
        /// </summary>
        public long ScrollOffset
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getScrollOffset(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                long num = CSAPPDLL.readLong(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeLong(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setScrollOffset(this._Handle, stream));
            }
        }

        public int PaneIndex
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getPaneIndex(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                int num = CSAPPDLL.readInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public int TabIndex
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getTabIndex(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                int num = CSAPPDLL.readInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        /// <summary>
        /// The getter reads a bool; the setter writes one bool and then passes the response to
        /// throwOrRelease.
        /// </summary>
        public bool SyncLock
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getSyncLock(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setSyncLock(this._Handle, stream));
            }
        }

        public int VisibleLines
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getVisibleLines(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                int num = CSAPPDLL.readInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        public int CurrentLineOffset
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getCurrentLineOffset(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                int num = CSAPPDLL.readInt(stream1);
                CSAPPDLL.releaseStream(stream1);
                return num;
            }
        }

        /// <summary>
        /// Sent and received as a single string on each get or set.
        /// </summary>
        public string QuickHighlightString
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getQuickHighlightString(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
            set
            {
                nuint stream = CSAPPDLL.createStream();
                CSAPPDLL.writeString(stream, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.View_setQuickHighlightString(this._Handle, stream));
            }
        }

        public string ID
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getID(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                string stringValue = CSAPPDLL.readStringValue(stream1);
                CSAPPDLL.releaseStream(stream1);
                return stringValue;
            }
        }

        public bool MonotoneTimestamps
        {
            get
            {
                nuint stream1 = CSAPPDLL.View_getMonotoneTimestamps(this._Handle);
                CSAPPDLL.throwAndReleaseError(stream1);
                bool flag = CSAPPDLL.readBool(stream1);
                CSAPPDLL.releaseStream(stream1);
                return flag;
            }
        }

        /// <summary>
        /// Raw handle of this view. Move writes another view's Handle into its request, and
        /// comparing Handle values is how to check whether two wrappers refer to the same native
        /// view.
        /// </summary>
        public nuint Handle => this._Handle;
    }
}
