/*
 * Wraps a native application object: every method and property sends its work to a matching
 * Application_ export in CSAPPDLL and hands back the result. A call with arguments first builds an
 * input stream with createStream and writes the arguments into it in a fixed order. It then calls
 * the export with _Handle and that stream, passes the returned stream to throwAndReleaseError,
 * reads any result from it, and releases it. Returned objects such as View, FileWriter, Settings
 * and MarshalTest are built from a handle read out of the result stream. Shorter overloads only
 * fill in default values and forward to the longest form. The only state is _Handle, which every
 * call shares.
 */
using System;

namespace Welvezo
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one runs the _Handle field
    /// initializer, and each new instance asks CSAPPDLL.AppHandle for its handle.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Methods without parameters pass only _Handle and build no input stream. The returned
        /// stream is still checked and released, so a failure reported by the native side goes
        /// through throwAndReleaseError here as well.
        /// </summary>
        public void Quit()
        {
            UIntPtr err = CSAPPDLL.Application_Quit(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// The native side reads values by position, so the order of writes is the contract:
        /// FilePath, WantsSecondView, MustExist, DontWait. Adding, dropping or reordering a write
        /// here needs the same change in the native reader.
        /// </summary>
        public View Open(String FilePath,bool WantsSecondView,bool MustExist,bool DontWait) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FilePath);
            CSAPPDLL.writeBool(SP, WantsSecondView);
            CSAPPDLL.writeBool(SP, MustExist);
            CSAPPDLL.writeBool(SP, DontWait);
            UIntPtr ReturnValue = CSAPPDLL.Application_Open(_Handle, SP);
            // The check comes before readUIntPtr, so a failed open goes through the error handling
            // before any attempt is made to read a handle out of the result.
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            // The result stream carries a raw handle; View.CreateFromHandle turns it into the
            // managed View that callers use.
            View Ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            // The result stream is released only after the handle has been read from it, and the
            // View keeps only that handle value.
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Forwards with DontWait false.
        /// </summary>
        public View Open(String FilePath, bool WantsSecondView, bool MustExist) {
            return Open(FilePath, WantsSecondView, MustExist, false);
        }
            /// <summary>
            /// Forwards with MustExist true and DontWait false.
            /// </summary>
            public View Open(String FilePath, bool WantsSecondView)
        {
            return Open(FilePath, WantsSecondView, true, false);
        }

        /// <summary>
        /// Example: Open("a.log") sends "a.log", false, true, false, the same as calling the
        /// four-argument form with those values.
        /// </summary>
        public View Open(String FilePath)
        {
            return Open(FilePath, false, true, false);
        }

        /// <summary>
        /// Writes two ints and then two bools, and returns whatever string the native call puts in
        /// the result stream.
        /// </summary>
        public String CreateTimingTestFile(int Period, int Delta, bool AddDate, bool Unicode) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, Period);
            CSAPPDLL.writeInt(SP, Delta);
            CSAPPDLL.writeBool(SP, AddDate);
            CSAPPDLL.writeBool(SP, Unicode);
            UIntPtr ReturnValue = CSAPPDLL.Application_CreateTimingTestFile(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            // readStringValue is used for string results, while readUIntPtr is used where an
            // object handle comes back.
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        public void UpdateWindow()
        {
            UIntPtr err = CSAPPDLL.Application_UpdateWindow(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// MilliSeconds is passed through unchanged with no range check here. The method returns
        /// only when the native call returns.
        /// </summary>
        public void Sleep(int MilliSeconds) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, MilliSeconds);
            UIntPtr err = CSAPPDLL.Application_Sleep(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        public void WriteLogMessage(String Message)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Message);
            UIntPtr err = CSAPPDLL.Application_WriteLogMessage(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// Level is sent as its underlying int, so the numbering of LogLevel has to stay the same
        /// as the numbering the native side expects.
        /// </summary>
        public void StartLogging(String FilePath,LogLevel Level) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FilePath);
            CSAPPDLL.writeInt(SP, (int)Level);
            UIntPtr err = CSAPPDLL.Application_StartLogging(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// Forwards with LogLevel.Info.
        /// </summary>
        public void StartLogging(String FilePath)
        {
            StartLogging(FilePath, LogLevel.Info);
        }

        public void CloseAll()
        {
            UIntPtr err = CSAPPDLL.Application_CloseAll(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        public void Minimize()
        {
            UIntPtr err = CSAPPDLL.Application_Minimize(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        public void Maximize()
        {
            // The same call-check-release shape as Quit; the result local is simply named h here
            // instead of err.
            UIntPtr h = CSAPPDLL.Application_Maximize(_Handle);
            CSAPPDLL.throwAndReleaseError(h);
            CSAPPDLL.releaseStream(h);
        }
        /// <summary>
        /// Index is written as given, with no bounds check in this method. An out-of-range value is
        /// left to the native call and reported through the result check.
        /// </summary>
        public View GetView(int Index) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, Index);
            UIntPtr ReturnValue = CSAPPDLL.Application_GetView(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            View Ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Value is written before Expression; swapping the two writes would swap their roles on
        /// the native side. The bool result is read from the returned stream before that stream is
        /// released.
        /// </summary>
        public bool IsMatch(String Value, String Expression) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Value);
            CSAPPDLL.writeString(SP, Expression);
            UIntPtr ReturnValue = CSAPPDLL.Application_IsMatch(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            bool Ret = CSAPPDLL.readBool(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Three strings are written in the order Value, FirstExpression, SecondExpression, and the
        /// extracted string is read back from the result stream.
        /// </summary>
        public String ExtractValue(String Value, String FirstExpression, String SecondExpression)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Value);
            CSAPPDLL.writeString(SP, FirstExpression);
            CSAPPDLL.writeString(SP, SecondExpression);
            UIntPtr ReturnValue = CSAPPDLL.Application_ExtractValue(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Forwards with an empty string as SecondExpression.
        /// </summary>
        public String ExtractValue(String Value, String FirstExpression)
        {
            return ExtractValue(Value,FirstExpression,"");
        }
        public void Show() {
            UIntPtr err = CSAPPDLL.Application_Show(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        public void ArrangeWindows(ArrangeMode Mode)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            // The enum is sent as an int, so any change to the numbering of ArrangeMode must match
            // the native side.
            CSAPPDLL.writeInt(SP, (int)Mode);
            UIntPtr ReturnValue = CSAPPDLL.Application_ArrangeWindows(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Returns the bool that the native side reports for Path; no path normalisation is done in
        /// this method.
        /// </summary>
        public bool IsOpen(String Path)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Path);
            UIntPtr ReturnValue = CSAPPDLL.Application_IsOpen(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            bool Ret = CSAPPDLL.readBool(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Like GetView, except the view is selected by a path string instead of an index.
        /// </summary>
        public View GetViewByPath(String Path)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Path);
            UIntPtr ReturnValue = CSAPPDLL.Application_GetViewByPath(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            View Ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// SourceInfo is optional. It is sent as a presence flag and, only when present, followed
        /// by the fields that SourceInfo.WriteStream appends to the same stream after Message and
        /// Type.
        /// </summary>
        public void WriteMessage(String Message, MessageType Type,SourceInfo SourceInfo) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Message);
            CSAPPDLL.writeInt(SP, (int)Type);
            // With a null SourceInfo the stream holds just Message, Type and false, so the native
            // reader must check the flag before it tries to read any source fields.
            if (SourceInfo == null)
            {
                CSAPPDLL.writeBool(SP, false);
            }
            else
            {
                CSAPPDLL.writeBool(SP, true);
                SourceInfo.WriteStream(SP);
            }
            
            UIntPtr ReturnValue = CSAPPDLL.Application_WriteMessage(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Forwards with no source information.
        /// </summary>
        public void WriteMessage(String Message, MessageType Type)
        {
            WriteMessage(Message, Type, null);
        }
        /// <summary>
        /// Forwards with MessageType.Standard and no source information.
        /// </summary>
        public void WriteMessage(String Message)
        {
            WriteMessage(Message, MessageType.Standard, null);
        }
        public void ClearMacroOutput() {
            UIntPtr ReturnValue = CSAPPDLL.Application_ClearMacroOutput(_Handle);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// The eight values go in this order: expression, fileMask, searchType as an int, then
        /// countOnly, matchWords, matchCase, recursive and wait. Nothing is returned by this method
        /// itself.
        /// </summary>
        public void FindInFiles(String expression, String fileMask, SearchType searchType, bool countOnly, bool matchWords, bool matchCase, bool recursive, bool wait)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, expression);
            CSAPPDLL.writeString(SP, fileMask);
            CSAPPDLL.writeInt(SP, (int)searchType);
            CSAPPDLL.writeBool(SP, countOnly);
            CSAPPDLL.writeBool(SP, matchWords);
            CSAPPDLL.writeBool(SP, matchCase);
            CSAPPDLL.writeBool(SP, recursive);
            CSAPPDLL.writeBool(SP, wait);
            UIntPtr ReturnValue = CSAPPDLL.Application_FindInFiles(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Each shorter overload drops the last parameter and supplies a default in its place: wait
        /// false, recursive true, matchCase true, matchWords false, countOnly false and
        /// SearchType.PlainText.
        /// </summary>
        public void FindInFiles(String expression, String fileMask, SearchType searchType, bool countOnly, bool matchWords, bool matchCase, bool recursive)
        {
            FindInFiles(expression, fileMask, searchType, countOnly, matchWords, matchCase, recursive,false);
        }
        public void FindInFiles(String expression, String fileMask, SearchType searchType, bool countOnly, bool matchWords, bool matchCase)
        {
            FindInFiles(expression, fileMask, searchType, countOnly, matchWords, matchCase, true,false);
        }
        public void FindInFiles(String expression, String fileMask, SearchType searchType, bool countOnly, bool matchWords)
        {
            FindInFiles(expression, fileMask, searchType, countOnly, matchWords, true, true,false);
        }
        public void FindInFiles(String expression, String fileMask, SearchType searchType, bool countOnly)
        {
            FindInFiles(expression, fileMask, searchType, countOnly, false, true, true,false);
        }
        public void FindInFiles(String expression, String fileMask, SearchType searchType)
        {
            FindInFiles(expression, fileMask, searchType, false, false, true, true,false);
        }
        public void FindInFiles(String expression, String fileMask)
        {
            // Example: FindInFiles("err", "*.log") sends "err", "*.log", PlainText, false, false,
            // true, true, false. That is a case-matching, recursive search that does not wait.
            FindInFiles(expression, fileMask, SearchType.PlainText, false, false, true, true,false);
        }
        /// <summary>
        /// Built like the View factories: a handle is read from the result stream and wrapped, here
        /// by FileWriter.CreateFromHandle.
        /// </summary>
        public FileWriter CreateFileWriter()
        {
            UIntPtr h = CSAPPDLL.Application_CreateFileWriter(_Handle);
            CSAPPDLL.throwAndReleaseError(h);
            FileWriter ret = FileWriter.CreateFromHandle(CSAPPDLL.readUIntPtr(h));
            CSAPPDLL.releaseStream(h);
            return ret;
        }
        /// <summary>
        /// Message is written first and then the type as an int, the same layout WriteMessage uses
        /// before its SourceInfo flag, but with no flag at all.
        /// </summary>
        public void WriteLastMessage(String Message,MessageType Type) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Message);
            CSAPPDLL.writeInt(SP, (int)Type);
            UIntPtr ReturnValue = CSAPPDLL.Application_WriteLastMessage(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Forwards with MessageType.Standard.
        /// </summary>
        public void WriteLastMessage(String Message)
        {
            WriteLastMessage(Message, MessageType.Standard);
        }
        /// <summary>
        /// Sends only Name and returns no result. Compare ScheduleRun, which also sends a timeout.
        /// </summary>
        public void Run(String Name)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Name);
            UIntPtr ReturnValue = CSAPPDLL.Application_Run(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Returns the string produced by the native side for path; this method does no path
        /// handling of its own.
        /// </summary>
        public String MakePath(String path) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, path);
            UIntPtr ReturnValue = CSAPPDLL.Application_MakePath(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        public void SelectFindInFilesMatch(int Index) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, Index);
            UIntPtr ReturnValue = CSAPPDLL.Application_SelectFindInFilesMatch(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Writes FileName and then count as an int; count is not checked here, so a zero or
        /// negative value is passed on as it is.
        /// </summary>
        public void SplitFile(String FileName, int count) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FileName);
            CSAPPDLL.writeInt(SP, count);
            UIntPtr ReturnValue = CSAPPDLL.Application_SplitFile(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Four strings are written in parameter order. The shorter overloads fill the missing
        /// trailing ones with empty strings.
        /// </summary>
        public String ModifyFileName(String FileName, String Prefix, String Postfix, String Extension) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FileName);
            CSAPPDLL.writeString(SP, Prefix);
            CSAPPDLL.writeString(SP, Postfix);
            CSAPPDLL.writeString(SP, Extension);
            UIntPtr ReturnValue = CSAPPDLL.Application_ModifyFileName(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        public String ModifyFileName(String FileName, String Prefix, String Postfix)
        {
            return ModifyFileName(FileName, Prefix, Postfix,"");
        }
        /// <summary>
        /// Example: ModifyFileName("a.txt", "x_") sends "a.txt", "x_", "", "".
        /// </summary>
        public String ModifyFileName(String FileName, String Prefix)
        {
            return ModifyFileName(FileName, Prefix, "", "");
        }
        /// <summary>
        /// The list is sent with a length prefix followed by the items. A null InputFiles throws
        /// NullReferenceException at .Length before the native call is made.
        /// </summary>
        public void ConcatFiles(String TargetFile,String [] InputFiles)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, TargetFile);
            // Example: ConcatFiles("t", new[] { "a", "b" }) writes "t", 2, "a", "b". The count
            // tells the native reader how many strings come next.
            CSAPPDLL.writeInt(SP, InputFiles.Length);
            foreach (String Item in InputFiles)
            {
                CSAPPDLL.writeString(SP, Item);
            }
            UIntPtr ReturnValue = CSAPPDLL.Application_ConcatFiles(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Sends the two paths in order and returns the bool read from the result stream.
        /// </summary>
        public bool CompareFiles(String FirstFile,String SecondFile)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FirstFile);
            CSAPPDLL.writeString(SP, SecondFile);
            UIntPtr ReturnValue = CSAPPDLL.Application_CompareFiles(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            bool Ret = CSAPPDLL.readBool(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Two ints come first and then five bools, in parameter order. The string read back from
        /// the result stream is returned to the caller.
        /// </summary>
        public String CreateTestFile(int Lines, int Size, bool LineNumbers, bool TimeStamps, bool Values, bool Unicode, bool BomHeader)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, Lines);
            CSAPPDLL.writeInt(SP, Size);
            CSAPPDLL.writeBool(SP, LineNumbers);
            CSAPPDLL.writeBool(SP, TimeStamps);
            CSAPPDLL.writeBool(SP, Values);
            CSAPPDLL.writeBool(SP, Unicode);
            CSAPPDLL.writeBool(SP, BomHeader);
            UIntPtr ReturnValue = CSAPPDLL.Application_CreateTestFile(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Shorter overloads fill the missing values with BomHeader true, Unicode false, Values
        /// false, TimeStamps true and LineNumbers true. Only the one-argument form fixes Size.
        /// </summary>
        public String CreateTestFile(int Lines, int Size, bool LineNumbers, bool TimeStamps, bool Values, bool Unicode)
        {
            return CreateTestFile(Lines, Size, LineNumbers, TimeStamps, Values, Unicode,true);
        }
        public String CreateTestFile(int Lines, int Size, bool LineNumbers, bool TimeStamps, bool Values)
        {
            return CreateTestFile(Lines, Size, LineNumbers, TimeStamps, Values, false, true);
        }
        public String CreateTestFile(int Lines, int Size, bool LineNumbers, bool TimeStamps)
        {
            return CreateTestFile(Lines, Size, LineNumbers, TimeStamps, false, false, true);
        }
        public String CreateTestFile(int Lines, int Size, bool LineNumbers)
        {
            return CreateTestFile(Lines, Size, LineNumbers, true, false, false, true);
        }
        public String CreateTestFile(int Lines, int Size)
        {
            return CreateTestFile(Lines, Size, true, true, false,false,true);
        }
        /// <summary>
        /// Example: CreateTestFile(100) sends 100, 0, true, true, false, false, true.
        /// </summary>
        public String CreateTestFile(int Lines)
        {
            return CreateTestFile(Lines, 0, true, true, false, false, true);
        }
        public void ChangeEncoding(String FilePath)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FilePath);
            UIntPtr ReturnValue = CSAPPDLL.Application_ChangeEncoding(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Unlike the handle-based factories, the whole result stream h is handed to the GraphData
        /// constructor with false. Whatever the constructor needs from h has to be taken during
        /// construction, because h is released on the next line.
        /// </summary>
        public GraphData CreateGraphData() {
            UIntPtr h = CSAPPDLL.Application_CreateGraphData(_Handle);
            CSAPPDLL.throwAndReleaseError(h);
            GraphData ret = new GraphData(h,false);
            CSAPPDLL.releaseStream(h);
            return ret;
        }
        /// <summary>
        /// Uses the same optional-object layout as WriteMessage: outputIndex, then a presence flag,
        /// then, only for non-null data, whatever graphicData.WriteStream appends.
        /// </summary>
        public void ShowGraph(int outputIndex,GraphData graphicData) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, outputIndex);
            if (graphicData == null)
            {
                CSAPPDLL.writeBool(SP, false);
            }
            else
            {
                CSAPPDLL.writeBool(SP, true);
                graphicData.WriteStream(SP);
            }
            UIntPtr err = CSAPPDLL.Application_ShowGraph(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// Follows the handle-wrapping pattern, using MarshalTest.CreateFromHandle.
        /// </summary>
        public MarshalTest CreateMarshalTest()
        {
            UIntPtr ReturnValue = CSAPPDLL.Application_CreateMarshalTest(_Handle);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            MarshalTest Ret = MarshalTest.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Writes FilePath, User, Password, AutoUpdate and then UpdateInterval as an int; the View
        /// is wrapped from the returned handle.
        /// </summary>
        public View OpenUrl(String FilePath,String User,String Password,bool AutoUpdate,int UpdateInterval)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FilePath);
            CSAPPDLL.writeString(SP, User);
            CSAPPDLL.writeString(SP, Password);
            CSAPPDLL.writeBool(SP, AutoUpdate);
            CSAPPDLL.writeInt(SP, UpdateInterval);
            UIntPtr ReturnValue = CSAPPDLL.Application_OpenUrl(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            View Ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Keeps UpdateInterval at 1000 even when AutoUpdate is false, so the interval is sent
        /// whether or not it is used.
        /// </summary>
        public View OpenUrl(String FilePath, String User, String Password,bool AutoUpdate)
        {
            return OpenUrl(FilePath, User, Password, AutoUpdate, 1000);
        }
        /// <summary>
        /// The shorter overloads default to AutoUpdate true and an interval of 1000, and fill a
        /// missing User or Password with an empty string.
        /// </summary>
        public View OpenUrl(String FilePath, String User, String Password)
        {
            return OpenUrl(FilePath, User, Password, true, 1000);
        }
        public View OpenUrl(String FilePath, String User)
        {
            return OpenUrl(FilePath, User, "", true, 1000);
        }
        /// <summary>
        /// Example: OpenUrl("u") sends "u", "", "", true, 1000.
        /// </summary>
        public View OpenUrl(String FilePath)
        {
            return OpenUrl(FilePath, "", "", true, 1000);
        }
        /// <summary>
        /// ViewIndex is written before Query, and the bool result is read from the returned stream.
        /// </summary>
        public bool SelectQuery(int ViewIndex,String Query) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeInt(SP, ViewIndex);
            CSAPPDLL.writeString(SP, Query);
            UIntPtr ReturnValue = CSAPPDLL.Application_SelectQuery(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            bool Ret = CSAPPDLL.readBool(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        public void RotateViews(bool left) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeBool(SP, left);
            UIntPtr err = CSAPPDLL.Application_RotateViews(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// Forwards with left set to true.
        /// </summary>
        public void RotateViews()
        {
            RotateViews(true);
        }
        public void ClearRecentSettings(String filename) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, filename);
            UIntPtr ReturnValue = CSAPPDLL.Application_ClearRecentSettings(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        public void RestartLogging()
        {
            UIntPtr err = CSAPPDLL.Application_RestartLogging(_Handle);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        /// <summary>
        /// FilePath is written as given, with no null check in this method.
        /// </summary>
        public View OpenClipboard(String FilePath) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FilePath);
            UIntPtr ReturnValue = CSAPPDLL.Application_OpenClipboard(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            View Ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(ReturnValue));
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Passes null as FilePath; how writeString encodes null is decided inside CSAPPDLL.
        /// </summary>
        public View OpenClipboard()
        {
            return OpenClipboard(null);
        }
        /// <summary>
        /// Timeout goes through writeUInt rather than writeInt, so the native reader has to read an
        /// unsigned value at this position.
        /// </summary>
        public void ScheduleRun(String Name, uint Timeout) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Name);
            CSAPPDLL.writeUInt(SP, Timeout);
            UIntPtr ReturnValue = CSAPPDLL.Application_ScheduleRun(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        /// <summary>
        /// Writes three strings and then the Hidden flag. The shorter overloads send empty strings
        /// for Parameters and CurrentDir and false for Hidden.
        /// </summary>
        public void StartProcess(String Path, String Parameters, String CurrentDir, bool Hidden) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Path);
            CSAPPDLL.writeString(SP, Parameters);
            CSAPPDLL.writeString(SP, CurrentDir);
            CSAPPDLL.writeBool(SP, Hidden);
            UIntPtr ReturnValue = CSAPPDLL.Application_StartProcess(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
        }
        public void StartProcess(String Path, String Parameters, String CurrentDir)
        {
            StartProcess(Path, Parameters, CurrentDir, false);
        }
        public void StartProcess(String Path, String Parameters)
        {
            StartProcess(Path, Parameters, "", false);
        }
        /// <summary>
        /// Example: StartProcess("p") sends "p", "", "", false.
        /// </summary>
        public void StartProcess(String Path)
        {
            StartProcess(Path, "", "", false);
        }
        /// <summary>
        /// Returns the string the native call writes into the result stream after handling
        /// FileName.
        /// </summary>
        public String SaveImage(String FileName) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, FileName);
            UIntPtr ReturnValue = CSAPPDLL.Application_SaveImage(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// Title is written before DefaultValue, and the string read back from the result stream is
        /// returned.
        /// </summary>
        public String queryUserInput(String Title,String DefaultValue)
        {
            UIntPtr SP = CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, Title);
            CSAPPDLL.writeString(SP, DefaultValue);
            UIntPtr ReturnValue = CSAPPDLL.Application_queryUserInput(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(ReturnValue);
            String Ret = CSAPPDLL.readStringValue(ReturnValue);
            CSAPPDLL.releaseStream(ReturnValue);
            return Ret;
        }
        /// <summary>
        /// The layout is the target, the count, the file names, and then the two flags. The flags
        /// follow the list, so the native reader must consume exactly count strings before it reads
        /// them.
        /// </summary>
        public void MergeFiles(String TargetFile, String[] InputFiles,bool continuousMerge,bool onlyNewData) {
            UIntPtr SP=CSAPPDLL.createStream();
            CSAPPDLL.writeString(SP, TargetFile);
            // Example: MergeFiles("t", new[] { "a" }, true) writes "t", 1, "a", true, false.
            CSAPPDLL.writeInt(SP, InputFiles.Length);
            foreach (String item in InputFiles)
                CSAPPDLL.writeString(SP, item);
            CSAPPDLL.writeBool(SP, continuousMerge);
            CSAPPDLL.writeBool(SP, onlyNewData);
            UIntPtr err = CSAPPDLL.Application_MergeFiles(_Handle, SP);
            CSAPPDLL.throwAndReleaseError(err);
            CSAPPDLL.releaseStream(err);
        }
        public void MergeFiles(String TargetFile, String[] InputFiles,bool continuousMerge)
        {
            MergeFiles(TargetFile, InputFiles, continuousMerge, false);
        }
        /// <summary>
        /// Forwards with both continuousMerge and onlyNewData set to false.
        /// </summary>
        public void MergeFiles(String TargetFile, String[] InputFiles)
        {
            MergeFiles(TargetFile, InputFiles, false, false);
        }
        /// <summary>
        /// Reading asks the native side for the current view on each access. Setting sends either a
        /// false flag for null or a true flag followed by the View's handle.
        /// </summary>
        public View ActiveView {
            get {
                UIntPtr h = CSAPPDLL.Application_getActiveView(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                View ret = View.CreateFromHandle(CSAPPDLL.readUIntPtr(h));
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP=CSAPPDLL.createStream();
                if (value == null)
                {
                    CSAPPDLL.writeBool(SP, false);
                }
                else
                {
                    CSAPPDLL.writeBool(SP, true);
                    // Only the View's Handle value crosses the boundary, not the managed object.
                    CSAPPDLL.writeUIntPtr(SP, value.Handle);
                }
                // Setters read nothing back, so throwOrRelease checks the result and releases it
                // in one call instead of the check-then-release pair the getters use.
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setActiveView(_Handle,SP));
            }
        }
        /// <summary>
        /// Nothing is cached in this class: each get of this and the other properties makes a fresh
        /// native call.
        /// </summary>
        public String TimeString {
            get {
                UIntPtr h = CSAPPDLL.Application_getTimeString(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        public String TimeDateString {
            get {
                UIntPtr h = CSAPPDLL.Application_getTimeDateString(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        public String DateString {
            get {
                UIntPtr h = CSAPPDLL.Application_getDateString(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Both directions carry a single bool; the getter reads it back with readBool.
        /// </summary>
        public Boolean DisablePaint {
            get {
                UIntPtr h = CSAPPDLL.Application_getDisablePaint(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                Boolean ret = CSAPPDLL.readBool(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP=CSAPPDLL.createStream();
                CSAPPDLL.writeBool(SP, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setDisablePaint(_Handle,SP));
            }
        }
        /// <summary>
        /// Wraps the returned handle with Settings.CreateFromHandle on every read.
        /// </summary>
        public Settings Settings {
            get {
                UIntPtr h = CSAPPDLL.Application_getSettings(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                Settings ret = Settings.CreateFromHandle(CSAPPDLL.readUIntPtr(h));
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Get reads a string from the result stream; set writes value into a new stream and sends
        /// it with no further checks in this class.
        /// </summary>
        public String Clipboard {
            get {
                UIntPtr h = CSAPPDLL.Application_getClipboard(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP=CSAPPDLL.createStream();
                CSAPPDLL.writeString(SP, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setClipboard(_Handle,SP));
            }
        }
        /// <summary>
        /// Inside methods that declare a local named ReturnValue, that local UIntPtr hides this
        /// property, so those methods never touch the property by that name.
        /// </summary>
        public int ReturnValue {
            get {
                UIntPtr h = CSAPPDLL.Application_getReturnValue(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                int ret = CSAPPDLL.readInt(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP=CSAPPDLL.createStream();
                CSAPPDLL.writeInt(SP, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setReturnValue(_Handle,SP));
            }
        }
        /// <summary>
        /// A single int read on each access; this class never stores or checks it against an index.
        /// </summary>
        public int ViewCount {
            get {
                UIntPtr h = CSAPPDLL.Application_getViewCount(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                int ret = CSAPPDLL.readInt(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Read as a signed int through readInt.
        /// </summary>
        public int Ticks {
            get {
                UIntPtr h = CSAPPDLL.Application_getTicks(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                int ret = CSAPPDLL.readInt(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// The same bool get/set shape as DisablePaint, backed by its own pair of exports.
        /// </summary>
        public Boolean AutomationLogging {
            get {
                UIntPtr h = CSAPPDLL.Application_getAutomationLogging(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                Boolean ret = CSAPPDLL.readBool(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP=CSAPPDLL.createStream();
                CSAPPDLL.writeBool(SP, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setAutomationLogging(_Handle,SP));
            }
        }
        /// <summary>
        /// Read-only; the string comes straight from the result stream.
        /// </summary>
        public String Version {
            get {
                UIntPtr h = CSAPPDLL.Application_getVersion(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Read-only string; ClearMacroOutput is a separate native call.
        /// </summary>
        public String MacroOutput {
            get {
                UIntPtr h = CSAPPDLL.Application_getMacroOutput(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String ret = CSAPPDLL.readStringValue(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// The same bool get/set shape as DisablePaint.
        /// </summary>
        public bool DisableMessageBoxes {
            get {
                UIntPtr h = CSAPPDLL.Application_getDisableMessageBoxes(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                bool ret = CSAPPDLL.readBool(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
            set {
                UIntPtr SP = CSAPPDLL.createStream();
                CSAPPDLL.writeBool(SP, value);
                CSAPPDLL.throwOrRelease(CSAPPDLL.Application_setDisableMessageBoxes(_Handle, SP));
            }
        }
        /// <summary>
        /// Read-only int fetched from the native side on each access.
        /// </summary>
        public int FindInFileMatches {
            get {
                UIntPtr h = CSAPPDLL.Application_getFindInFileMatches(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                int ret = CSAPPDLL.readInt(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Read-only bool fetched from the native side on each access.
        /// </summary>
        public bool SixtyFour {
            get {
                UIntPtr h = CSAPPDLL.Application_getSixtyFour(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                bool ret = CSAPPDLL.readBool(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        public int PaneCount {
            get {
                UIntPtr h = CSAPPDLL.Application_getPaneCount(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                int ret = CSAPPDLL.readInt(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// readStringArray pulls the whole array from the result stream before the stream is
        /// released.
        /// </summary>
        public String[] FindInFilesFiles {
            get {
                UIntPtr h = CSAPPDLL.Application_getFindInFilesFiles(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                String[] ret = CSAPPDLL.readStringArray(h);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// FindInFileMatchInfo.readArray parses the entries straight from h with false as its
        /// second argument, before h is released.
        /// </summary>
        public FindInFileMatchInfo[] FindInFileMatchInfos {
            get {
                UIntPtr h = CSAPPDLL.Application_getFindInFileMatchInfos(_Handle);
                CSAPPDLL.throwAndReleaseError(h);
                FindInFileMatchInfo[] ret = FindInFileMatchInfo.readArray(h,false);
                CSAPPDLL.releaseStream(h);
                return ret;
            }
        }
        /// <summary>
        /// Set once by the field initializer and never reassigned in this class, so every call made
        /// through an instance addresses the same native object.
        /// </summary>
        private UIntPtr _Handle=CSAPPDLL.AppHandle();
        /// <summary>
        /// Exposes the raw handle without copying or validating it.
        /// </summary>
        public UIntPtr Handle {
            get { return _Handle; }
        }
    }
}
