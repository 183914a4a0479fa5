/*
 * Tests that drive the viewer macro API end to end with xUnit, one fresh class instance per test.
 * The constructor makes a private temp folder and resets the application's views and macro output,
 * so each test can assert exact counts and exact output text. Tests write small log files through
 * LogFile, open them as views, and check what Application, View, Settings, FileWriter, MarshalTest
 * and ShowGraph report back. Dispose closes views before deleting the folder that holds their
 * files.
 */
using System;
using System.IO;
using Welvezo;
using Xunit;

// A macro drives the viewer through Application, View, Settings, FileWriter and MarshalTest,
// here over the lxcsappc stand-in (stubs/lxcsappc), which keeps one application for the whole process.
public class ViewerApiTests : IDisposable
{
    readonly Application app = new Application();
    /// <summary>
    /// A GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own folder, so
    /// files from other tests never collide.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "ViewerApiTests-" + Guid.NewGuid().ToString("N"));

    public ViewerApiTests()
    {
        Directory.CreateDirectory(dir);
        // Views left open by an earlier test would break exact counts such as ViewCount being 2 in
        // the first test.
        app.CloseAll();
        // Output is compared as whole strings, so text written by an earlier test must be cleared
        // first.
        app.ClearMacroOutput();
    }

    public void Dispose()
    {
        // Views are closed before their files are deleted, and the next test starts with no
        // leftover views.
        app.CloseAll();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Lines are joined with "\n" and end with one more "\n", so ("a") writes the 2-byte file
    /// "a\n"; View.Lines still counts only the written lines.
    /// </summary>
    string LogFile(string name, params string[] lines)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, string.Join("\n", lines) + "\n");
        return path;
    }

    [Fact]
    public void ApplicationOpensViewsWritesMessagesAndLogs()
    {
        string first = LogFile("first.log", "a"), second = LogFile("second.log", "b");
        View view = app.Open(first);
        // After this call the second file is the active view, while GetView(0) still returns the
        // first file, so views are indexed in the order they were opened.
        app.Open(second, false, true, true);
        Assert.Equal(2, app.ViewCount);
        Assert.Equal(second, app.ActiveView.Path);
        Assert.Equal(first, app.GetView(0).Path);
        Assert.True(app.IsOpen(first));
        Assert.Equal(first, app.GetViewByPath(first).Path);
        app.ActiveView = view;
        Assert.Equal(first, app.ActiveView.Path);

        app.WriteMessage("started", MessageType.Success);
        app.WriteLastMessage("done");
        // Each message call appends its text plus "\n", and MessageType does not show in the
        // output.
        Assert.Equal("started\ndone\n", app.MacroOutput);

        string log = Path.Combine(dir, "macro.log");
        app.StartLogging(log, LogLevel.Info);
        app.WriteLogMessage("line one");
        app.WriteLogMessage("line two");
        // The log file holds just the message texts, one per line, with no prefix.
        Assert.Equal(new[] { "line one", "line two" }, File.ReadAllLines(log));

        Assert.True(app.IsMatch("error 42", @"\d+"));
        Assert.False(app.IsMatch("error", @"\d+"));
        Assert.Equal(Environment.Is64BitProcess, app.SixtyFour);
        Assert.StartsWith("lxcsappc", app.Version);
    }

    [Fact]
    public void ViewAnswersItsLinesAndFindsMatches()
    {
        string path = LogFile("run.log", "start", "ERROR disk", "ok", "error net");
        View view = app.Open(path);
        Assert.Equal("run.log", view.Name);
        Assert.Equal(4, view.Lines);
        Assert.Equal(new FileInfo(path).Length, view.Size);
        // Line indexes start at zero, so 2 is the third line, "ok".
        Assert.Equal("ok", view.GetLineContent(2));
        view.CurrentLine = 3;
        Assert.Equal("error net", view.CurrentLineContent);

        // Find returns the number of matches: case-sensitive "ERROR" hits one line, while passing
        // false lets "error" match both "ERROR disk" and "error net".
        Assert.Equal(1u, view.Find("ERROR"));
        Assert.Equal(2u, view.Find("error", false));
        Assert.Equal(2u, view.FindMatches);
        // GetFindMatch(1) gives the line index of the second match, 3.
        Assert.Equal(3, view.GetFindMatch(1));
        // The regex anchors apply to each line on its own.
        Assert.Equal(1u, view.Find("^ERR.*disk$", true, SearchType.Regex));
        view.ClearFindResults();
        Assert.Equal(0u, view.FindMatches);

        // Closing the only view leaves no views, and ActiveView becomes null.
        view.Close();
        Assert.Equal(0, app.ViewCount);
        Assert.False(app.IsOpen(path));
        Assert.Null(app.ActiveView);
    }

    [Fact]
    public void SettingsAreChangedAndRestored()
    {
        Settings settings = app.Settings;
        uint buffer = settings.BufferSize;
        // Push saves the current settings so that Pop can restore them after the changes below.
        settings.Push();
        settings.BufferSize = buffer + 4096;
        settings.TailOpen = true;
        // Values read through app.Settings match the changes made on the local reference.
        Assert.Equal(buffer + 4096, app.Settings.BufferSize);
        Assert.True(app.Settings.TailOpen);
        settings.Pop();
        Assert.Equal(buffer, settings.BufferSize);
    }

    [Fact]
    public void FileWriterWritesAFileAndErasesItOnClose()
    {
        FileWriter writer = app.CreateFileWriter();
        string path = writer.CreateFile(Path.Combine(dir, "out.txt"), false);
        writer.WriteLine("first");
        writer.Write("sec");
        writer.Write("ond");
        Assert.Equal(path, writer.Path);
        // WriteLine adds "\n" and Write adds nothing, and the text is already in the file before
        // Close.
        Assert.Equal("first\nsecond", File.ReadAllText(path));
        // Close(false) keeps the file, while Close(true) below deletes the temporary file from the
        // parameterless CreateFile.
        writer.Close(false);
        Assert.True(File.Exists(path));

        string temp = writer.CreateFile();
        Assert.True(File.Exists(temp));
        writer.Close(true);
        Assert.False(File.Exists(temp));
    }

    [Fact]
    public void MarshalTestPassesEveryTypeBothWays()
    {
        MarshalTest test = app.CreateMarshalTest();
        // Extreme values such as uint.MaxValue and long.MinValue, plus a string with non-ASCII
        // text and a character needing a surrogate pair, show whether width, sign or text encoding
        // is lost on the round trip.
        test.IntValue = -7;
        test.UIntValue = uint.MaxValue;
        test.Int64Value = long.MinValue;
        test.BoolValue = true;
        test.DoubleValue = 2.5;
        test.StringValue = "Grüße 𝄞";
        Assert.Equal(-7, test.IntRetFunction());
        Assert.Equal(uint.MaxValue, test.UIntRetFunction());
        Assert.Equal(long.MinValue, test.Int64RetFunction());
        Assert.True(test.BoolRetFunction());
        Assert.Equal(2.5, test.DoubleRetFunction());
        Assert.Equal("Grüße 𝄞", test.StringRetFunction());
        // EnumRetFunction returns IntValue as a GraphType.
        test.IntValue = (int)GraphType.MultiBarChart;
        Assert.Equal(GraphType.MultiBarChart, test.EnumRetFunction());

        // StringInputFunction stores its argument in StringValue, and each array input is read
        // back by the matching Ret function, empty string elements included.
        test.StringInputFunction("in");
        test.StringArrayInputFunction(new[] { "x", "", "y" });
        test.IntArrayInputFunction(new[] { 1, -2 });
        test.UIntArrayInputFunction(new[] { 3u, uint.MaxValue });
        test.Int64ArrayInputFunction(new[] { long.MaxValue });
        test.BoolArrayInputFunction(new[] { true, false, true });
        test.DoubleArrayInputFunction(new[] { 0.5, -1e300 });
        Assert.Equal("in", test.StringValue);
        Assert.Equal(new[] { "x", "", "y" }, test.StringArrayRetFunction());
        Assert.Equal(new[] { 1, -2 }, test.IntArrayRetFunction());
        Assert.Equal(new[] { 3u, uint.MaxValue }, test.UIntArrayRetFunction());
        Assert.Equal(new[] { long.MaxValue }, test.Int64ArrayRetFunction());
        Assert.Equal(new[] { true, false, true }, test.BoolArrayRetFunction());
        Assert.Equal(new[] { 0.5, -1e300 }, test.DoubleArrayRetFunction());
    }

    [Fact]
    public void ArrayPropertiesReadBackAndNullIsEmpty()
    {
        MarshalTest test = app.CreateMarshalTest();
        test.IntValueArray = new[] { 4, 5 };
        test.UIntValueArray = new[] { 6u };
        test.Int64ValueArray = new[] { -8L };
        test.BoolValueArray = new[] { false, true };
        test.DoubleValueArray = new[] { 9.25 };
        test.StringValueArray = new[] { "€" };
        Assert.Equal(new[] { 4, 5 }, test.IntValueArray);
        Assert.Equal(new[] { 6u }, test.UIntValueArray);
        Assert.Equal(new[] { -8L }, test.Int64ValueArray);
        Assert.Equal(new[] { false, true }, test.BoolValueArray);
        Assert.Equal(new[] { 9.25 }, test.DoubleValueArray);
        Assert.Equal(new[] { "€" }, test.StringValueArray);

        // Assigning null reads back as an empty array, not null.
        test.IntValueArray = null;
        test.StringValueArray = null;
        Assert.Empty(test.IntValueArray);
        Assert.Empty(test.StringValueArray);
    }

    [Fact]
    public void HostErrorsAreRaisedWithTheHostsMessage()
    {
        string missing = Path.Combine(dir, "missing.log");
        // A host failure arrives as a plain Exception carrying the host's text, and the failed
        // open adds no view.
        var e = Assert.Throws<Exception>(() => app.Open(missing));
        Assert.Equal("File not found: " + missing, e.Message);
        Assert.Equal(0, app.ViewCount);

        // With these flags the missing file still opens, as a view with zero lines, so even index
        // 0 is out of range.
        View empty = app.Open(missing, false, false);
        Assert.Equal(0, empty.Lines);
        Assert.Equal("Line 0 is out of range", Assert.Throws<Exception>(() => empty.GetLineContent(0)).Message);
        Assert.Equal(missing, empty.Path);
    }

    [Fact]
    public void ShowGraphWritesTheGraphDataToTheHost()
    {
        var graph = new GraphData
        {
            Title = "Response times",
            Type = GraphType.XYGraph,
            XAxis = new Axis { Label = "t", RowLabels = new[] { "a", "b" } },
            XYGraphData = new[] { new XYRow { Name = "row", Values = new[] { new XYValue { X = 1, Y = 2 } } } },
            SingleBarData = new SingleBarRow { Values = new[] { new SingleBarValue { Value = 3, Label = "bar" } } },
            MultiBarData = new[] { new MultiBarRow { Values = new[] { 1.0, 2.0 } } },
        };
        // Only the title reaches the output as "Graph: " plus the title, and a null graph gives an
        // empty title.
        app.ShowGraph(0, graph);
        app.ShowGraph(1, null);
        Assert.Equal("Graph: Response times\nGraph: \n", app.MacroOutput);
    }

    [Fact]
    public void PropertiesReadBackAfterASet()
    {
        app.Clipboard = "copied ü";
        app.ReturnValue = 42;
        app.DisableMessageBoxes = true;
        Assert.Equal("copied ü", app.Clipboard);
        Assert.Equal(42, app.ReturnValue);
        Assert.True(app.DisableMessageBoxes);

        View view = app.Open(LogFile("p.log", "x"));
        // 1L << 40 is 1099511627776, which is too large for 32 bits, so reading it back checks the
        // full 64-bit offset.
        view.ScrollOffset = 1L << 40;
        view.Highlighting = "ERROR";
        view.SyncLock = true;
        Assert.Equal(1L << 40, view.ScrollOffset);
        // Reading through ActiveView shows that the view opened just above became the active one.
        Assert.Equal("ERROR", app.ActiveView.Highlighting);
        Assert.True(view.SyncLock);
        // Assigning null clears the active view.
        app.ActiveView = null;
        Assert.Null(app.ActiveView);

        FileWriter writer = app.CreateFileWriter();
        // Paused can be set and read on a writer that has no file yet.
        writer.Paused = true;
        Assert.True(writer.Paused);
    }
}
