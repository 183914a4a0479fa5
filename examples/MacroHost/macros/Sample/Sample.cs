using System;
using Welvezo;

// Opens sample.log in the viewer and reports the lines that hold "ERROR".
public class CountErrors : WelvezoMacro
{
    public override void Execute(Application app)
    {
        View view = app.Open("sample.log");
        uint count = view.Find("ERROR");
        app.WriteMessage(view.Name + ": " + view.Lines + " lines, " + count + " with ERROR");
        for (uint i = 0; i < count; i++)
            app.WriteMessage("  line " + view.GetFindMatch(i) + ": " + view.GetLineContent(view.GetFindMatch(i)));
    }
}

// Splits a "key=value;key=value" text into one line a pair.
public class KeyValueFormatter : WelvezoFormatter
{
    public override LineFormatInfo[] Format(string s, int width)
    {
        string[] pairs = s.Split(';');
        LineFormatInfo[] lines = new LineFormatInfo[pairs.Length];
        for (int i = 0; i < pairs.Length; i++)
            lines[i] = new LineFormatInfo() { Content = pairs[i].Trim() };
        return lines;
    }
}

// Marks the ERROR lines of .log files in red and explains them in a popup.
public class ErrorMarker : ViewExtender
{
    public ErrorMarker()
    {
        Name = "ErrorMarker";
        FilePattern = @"\.log$";
    }

    public override void Connect(ViewEventDispatcher dispatcher)
    {
        dispatcher._OnOpen += fileName => Console.WriteLine("ErrorMarker: opened " + fileName);
        dispatcher._DisplayLine += (content, line) => content.Contains("ERROR")
            ? new LineFormatInfo() { Content = content, Colors = new[] { new ColorInfo() { ForeColor = 0x0000FF } } }
            : null;
        dispatcher._DisplayPopup += (content, line, width) => content.Contains("ERROR")
            ? new[] { new LineFormatInfo() { Content = "error in line " + line } }
            : null;
    }
}
