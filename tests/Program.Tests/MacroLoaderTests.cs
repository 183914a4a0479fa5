/*
 * Each test writes C# sources into a fresh temporary folder tree, or hands them straight to
 * CompileFromMemory, and then drives MacroLoader's static entry points. It checks three things:
 * the returned MacroInfo list, the error list, and the text that macros and the loader write to
 * the shared macro output. The constructor and Dispose both call MacroLoader.Clear, so every test
 * starts and ends with no loaded macros or errors, and the constructor also empties the output. A
 * macro runs only after Init, Update or CompileFromMemory has loaded it; once Clear has run,
 * executing it by name writes nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Welvezo;
using Xunit;

// MacroLoader as the viewer calls it, over macro folders written to a temporary directory.
public class MacroLoaderTests : IDisposable
{
    const string Usings = "using System; using Welvezo;\n";
    /// <summary>
    /// Six types cover each kind the loader accepts: a working macro and a throwing one, a working
    /// formatter and a throwing one, an extender with a .log pattern that answers all three
    /// dispatcher events, and an extender with no constructor of its own.
    /// </summary>
    const string Macros = Usings +
        "public class Hello : WelvezoMacro { public override void Execute(Application app) { app.WriteMessage(\"hello from macro\"); } }\n" +
        "public class Boom : WelvezoMacro { public override void Execute(Application app) { throw new InvalidOperationException(\"macro failed\"); } }\n" +
        "public class Split : WelvezoFormatter { public override LineFormatInfo[] Format(string s, int width) {" +
        " return Array.ConvertAll(s.Split(';'), p => new LineFormatInfo() { Content = p }); } }\n" +
        "public class Broken : WelvezoFormatter { public override LineFormatInfo[] Format(string s, int width) { throw new Exception(\"bad\"); } }\n" +
        "public class LogMarker : ViewExtender { public LogMarker() { Name = \"LogMarker\"; FilePattern = @\"\\.log$\"; }\n" +
        " public override void Connect(ViewEventDispatcher d) {\n" +
        "  d._OnOpen += f => new Application().WriteMessage(\"opened \" + f);\n" +
        "  d._DisplayLine += (c, l) => new LineFormatInfo() { Content = l + \":\" + c };\n" +
        "  d._DisplayPopup += (c, l, w) => new[] { new LineFormatInfo() { Content = \"popup \" + c } }; } }\n" +
        "public class StarPattern : ViewExtender { }\n";
    /// <summary>
    /// Compiles with nothing worse than an unused-variable warning, so it must load like any other
    /// macro.
    /// </summary>
    const string Warned = "public class Warned : WelvezoMacro { void F() { int unused; } }\n";
    /// <summary>
    /// Compiles cleanly but its constructor throws, so the loader fails when it creates an instance
    /// and reports "Faulty: ctor failed".
    /// </summary>
    const string Faulty = "public class Faulty : WelvezoMacro { public Faulty() { throw new Exception(\"ctor failed\"); } }";

    /// <summary>
    /// The text is placed inside a C# string literal without escaping, so it must hold no quote or
    /// backslash.
    /// </summary>
    static string Say(string name, string text)
    {
        return Usings + "public class " + name + " : WelvezoMacro { public override void Execute(Application app) { app.WriteMessage(\"" + text + "\"); } }\n";
    }

    /// <summary>
    /// A new GUID per test instance keeps this macro root apart from every other run and from any
    /// leftover folder.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "macros-" + Guid.NewGuid().ToString("N"));
    readonly Application app = new Application();

    /// <summary>
    /// The loader's lists are static, so clearing here keeps one test's macros and errors from
    /// leaking into the next.
    /// </summary>
    public MacroLoaderTests()
    {
        MacroLoader.Clear();
        // The output is shared: tests read it from app even when a macro writes through its own
        // new Application, so it is emptied before each test.
        app.ClearMacroOutput();
        Directory.CreateDirectory(root);
    }

    public void Dispose()
    {
        MacroLoader.Clear();
        Directory.Delete(root, true);
    }

    /// <summary>
    /// The source file is named after its folder, and the tests expect the built assembly as the
    /// folder name plus .dll in that same folder.
    /// </summary>
    string WriteFolder(string name, string code)
    {
        string dir = Path.Combine(root, name);
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name + ".cs"), code);
        return dir;
    }

    [Fact]
    public void InitCompilesEachFolderAndReportsSyntaxErrorsWithFileAndLine()
    {
        // GUID suffixes give each folder, and so each built assembly, a name that no earlier test
        // in the process has used.
        WriteFolder("Good" + Guid.NewGuid().ToString("N"), Macros + Warned);
        string bad = WriteFolder("Bad" + Guid.NewGuid().ToString("N"), Usings + "public class X : WelvezoMacro {\n void F( }\n");

        MacroInfo[] loaded = MacroLoader.Init(root, true, false, "1.0");

        // The Bad folder contributes nothing, while every type of the good folder loads, Warned
        // included; the names are sorted so the check does not depend on load order.
        Assert.Equal(new[] { "Boom", "Broken", "Hello", "LogMarker", "Split", "StarPattern", "Warned" }, loaded.Select(m => m.TypeName).OrderBy(n => n));
        Assert.Equal(MacroType.Formatter, loaded.Single(m => m.TypeName == "Split").Type);
        Assert.Equal(MacroType.ViewExtension, loaded.Single(m => m.TypeName == "LogMarker").Type);
        // The syntax error keeps its full source path and line, and is also echoed to the output
        // as "path(3) : error".
        ErrorInfo error = MacroLoader.getErrors().First();
        Assert.Equal(Path.Combine(bad, Path.GetFileName(bad) + ".cs"), error.SourceFile);
        Assert.Equal(3, error.Line);
        Assert.Contains(error.SourceFile + "(3) : error", app.MacroOutput);

        // Clear empties the error list and unloads the macros, so running Hello afterwards writes
        // nothing.
        MacroLoader.Clear();
        Assert.Empty(MacroLoader.getErrors());
        MacroLoader.ExecuteMacro("Hello", false);
        Assert.DoesNotContain("hello from macro", app.MacroOutput);
    }

    [Fact]
    public void UnchangedSourcesAreNotRecompiledAndUpdateRecompilesAChangedOne()
    {
        // dir holds the build that is checked for recompiling; gone is deleted before Update, so
        // its macro must vanish.
        string dir = WriteFolder("Upd" + Guid.NewGuid().ToString("N"), Macros);
        string gone = WriteFolder("Gone" + Guid.NewGuid().ToString("N"), Say("Gone", "gone folder"));
        string dll = Path.Combine(dir, Path.GetFileName(dir) + ".dll");
        MacroLoader.Init(root, true, false, "1.0");
        // The first Init leaves a Files.txt beside the build.
        Assert.True(File.Exists(Path.Combine(dir, "Files.txt")));

        // The assembly's write time is set to a fixed instant, so any rebuild shows up as a later
        // write time.
        DateTime marked = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        File.SetLastWriteTimeUtc(dll, marked);
        MacroLoader.Clear();
        // A second Init over unchanged sources leaves the write time at the marker, which shows
        // the assembly was reused rather than rebuilt.
        MacroLoader.Init(root, true, false, "1.0");
        Assert.Equal(marked, File.GetLastWriteTimeUtc(dll));

        File.WriteAllText(Path.Combine(dir, Path.GetFileName(dir) + ".cs"), Say("Hello", "hello again"));
        // Setting the rewritten source a minute ahead makes it plainly newer than any earlier
        // build, whatever the file system's timestamp resolution.
        File.SetLastWriteTimeUtc(Path.Combine(dir, Path.GetFileName(dir) + ".cs"), DateTime.UtcNow.AddMinutes(1));
        WriteFolder("Add" + Guid.NewGuid().ToString("N"), Say("Added", "added folder") + Faulty);
        Directory.Delete(gone, true);
        // Update picks up the changed folder, the new folder and the deleted one without a fresh
        // Init; the type whose constructor throws is reported, while the other macro in that
        // source still loads.
        MacroLoader.Update(true, false, "1.0");
        Assert.True(File.GetLastWriteTimeUtc(dll) > marked);
        Assert.Contains(" : error : Faulty: ctor failed", app.MacroOutput);

        app.ClearMacroOutput();
        // Gone runs last and adds no line, so a deleted folder's macros are dropped and the output
        // holds exactly two lines.
        foreach (string name in new[] { "Hello", "Added", "Gone" })
            MacroLoader.ExecuteMacro(name, false);
        Assert.Equal("hello again\nadded folder\n", app.MacroOutput);
    }

    [Fact]
    public void CompileFromMemoryLoadsMacrosFormattersAndExtenders()
    {
        // All seven types load, and each carries "<USER>" as its assembly path because no file
        // backs it.
        MacroInfo[] loaded = MacroLoader.CompileFromMemory(Macros + Warned);

        Assert.Equal(7, loaded.Length);
        Assert.All(loaded, m => Assert.Equal("<USER>", m.AssemblyPath));
        Assert.Equal(new[] { "a", "b" }, MacroLoader.runFormatter("Split", "a;b", 80).Select(l => l.Content));
        Assert.Equal("LogMarker", MacroLoader.getExtender("x.log").Name);
    }

    [Fact]
    public void CompileFromMemoryWithAnErrorLoadsNothingAndReportsIt()
    {
        Assert.Empty(MacroLoader.CompileFromMemory(Usings + "public class Y : WelvezoMacro { int }"));
        Assert.Equal(2, MacroLoader.getErrors().First().Line);

        // A constructor failure also rejects the source, and its message is the last error
        // recorded.
        Assert.Empty(MacroLoader.CompileFromMemory(Usings + Faulty));
        Assert.Equal("Faulty: ctor failed", MacroLoader.getErrors().Last().Message);
    }

    [Fact]
    public void ExecuteMacroRunsTheNamedMacroAndReportsItsException()
    {
        MacroLoader.CompileFromMemory(Macros);

        MacroLoader.ExecuteMacro("Hello", false);
        MacroLoader.ExecuteMacro("Boom", false);

        string output = app.MacroOutput;
        Assert.Contains("hello from macro", output);
        Assert.Contains("Unhandled exception in macro Boom", output);
        Assert.Contains("macro failed", output);

        // MacroDomain is private, so reflection reads the domain that the first compile created.
        AppDomain first = (AppDomain)typeof(MacroLoader).GetField("MacroDomain", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        MacroLoader.CompileFromMemory(Say("Hello", "hello again"));
        // Recompiling unloads that domain, so touching it throws.
        Assert.ThrowsAny<SystemException>(() => first.FriendlyName);
        app.ClearMacroOutput();
        // Only the new text appears, so the old Hello is gone.
        MacroLoader.ExecuteMacro("Hello", false);
        Assert.Equal("hello again\n", app.MacroOutput);
    }

    [Fact]
    public void RunFormatterFallsBackToTheTextForAnUnknownOrFailingFormatter()
    {
        MacroLoader.CompileFromMemory(Macros);

        // An unknown formatter and a throwing one both give back one line holding the unchanged
        // input; only the throwing one is reported.
        Assert.Equal("a;b", MacroLoader.runFormatter("Nobody", "a;b", 80).Single().Content);
        Assert.Equal("a;b", MacroLoader.runFormatter("Broken", "a;b", 80).Single().Content);
        Assert.Contains("Unhandled exception in macro Broken", app.MacroOutput);
    }

    [Fact]
    public void ExtenderIsChosenByItsPatternAndAnswersTheDispatchersEvents()
    {
        MacroLoader.CompileFromMemory(Macros);

        Assert.Null(MacroLoader.getExtender("notes.txt"));
        // The .log pattern matches this upper-case path, so matching ignores case.
        ViewExtender extender = MacroLoader.getExtender("C:\\LOGS\\APP.LOG");
        ViewEventDispatcher dispatcher = new ViewEventDispatcher();
        extender.Connect(dispatcher);

        // The extender writes through its own Application, and the text still lands in the shared
        // output.
        dispatcher.TriggerOnOpen("app.log");
        Assert.Contains("opened app.log", app.MacroOutput);
        // The LogMarker handler builds "line:content", here 7 and "text".
        Assert.Equal("7:text", dispatcher.TriggerDisplayLine("text", 7).Content);
        Assert.Equal("popup text", MacroLoader.firePopup(dispatcher, "text", 7, 80).Single().Content);
        // At least one bit of PopupFormatFormat lies outside Close | LineFormat.
        Assert.False((ViewEvents.Close | ViewEvents.LineFormat).HasFlag(ViewEvents.PopupFormatFormat));
    }

    [Fact]
    public void ConnectExtenderConnectsExtendersWithoutAPattern()
    {
        // Both extenders set an empty pattern.
        MacroLoader.CompileFromMemory(Usings +
            "public class Any : ViewExtender { public Any() { FilePattern = \"\"; }" +
            " public override void Connect(ViewEventDispatcher d) { new Application().WriteMessage(\"connected \" + (d == null)); } }\n" +
            "public class Failing : ViewExtender { public Failing() { FilePattern = \"\"; } public override void Connect(ViewEventDispatcher d) { throw new Exception(\"connect failed\"); } }");

        // ConnectExtender hands each matching extender a null dispatcher, as "connected True"
        // shows, and reports Failing's exception in the macro output.
        MacroLoader.ConnectExtender("any.txt");

        Assert.Contains("connected True", app.MacroOutput);
        Assert.Contains("Unhandled exception in macro Failing", app.MacroOutput);
        Assert.Contains("connect failed", app.MacroOutput);
        // With an empty pattern, the same extender instance is returned for unrelated file names.
        Assert.Same(MacroLoader.getExtender("any.txt"), MacroLoader.getExtender("other.bin"));
    }

    [Fact]
    public void GetFrameworksDescribesTheRuntime()
    {
        // The test expects to run on Mono.
        Assert.Contains("Mono", MacroLoader.getFrameworks());
    }
}
