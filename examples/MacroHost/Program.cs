/*
 * Loads the macros in the directory named by the first argument, prints what loaded and then the
 * compile errors MacroLoader reports, and treats the later arguments as commands. Formatter and
 * popup results both print through Print, and an extender is used only after Connect has attached
 * it to a new ViewEventDispatcher.
 */
using System;
using System.IO;
using Welvezo;

// Does the log viewer's part for Welvezo: loads the macro directory named first, then, as the further arguments say,
// runs a macro (run NAME), a formatter over a text (format NAME TEXT) or a file's extender (extend FILE).
class MacroHost
{
    static void Print(string prefix, LineFormatInfo info)
    {
        Console.WriteLine(prefix + (info == null ? "(none)" : info.Content + " [" + info.Colors.Length + " colors]"));
    }

    static void Main(string[] args)
    {
        foreach (MacroInfo mi in MacroLoader.Init(Path.GetFullPath(args[0]), true, false, "MacroHost 1.0"))
            Console.WriteLine("loaded " + mi.Type + " " + mi.TypeName);
        foreach (ErrorInfo error in MacroLoader.getErrors())
            Console.WriteLine("compile error " + error.SourceFile + "(" + error.Line + "): " + error.Message);

        // Starts at 1 because args[0] is the macro directory; each command takes its operands with
        // ++i, so the loop's own i++ then lands on the next command word.
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == "run")
                MacroLoader.ExecuteMacro(args[++i], false);
            else if (args[i] == "format")
            {
                string name = args[++i];
                foreach (LineFormatInfo info in MacroLoader.runFormatter(name, args[++i], 80))
                    Print(name + ": ", info);
            }
            else if (args[i] == "extend")
            {
                string file = args[++i];
                ViewExtender extender = MacroLoader.getExtender(file);
                Console.WriteLine("extender for " + file + ": " + (extender == null ? "none" : extender.Name));
                if (extender == null)
                    continue;
                // Connect runs before TriggerOnOpen so that handlers the extender attaches there
                // see the open event.
                ViewEventDispatcher dispatcher = new ViewEventDispatcher();
                extender.Connect(dispatcher);
                dispatcher.TriggerOnOpen(file);
                string[] lines = File.ReadAllLines(file);
                for (long line = 0; line < lines.Length; line++)
                {
                    Print("line " + line + ": ", dispatcher.TriggerDisplayLine(lines[line], line));
                    // A null popup result becomes an empty array, so lines without a popup print
                    // nothing here.
                    foreach (LineFormatInfo popup in MacroLoader.firePopup(dispatcher, lines[line], line, 80) ?? new LineFormatInfo[0])
                        Print("  popup: ", popup);
                }
            }
        }
    }
}
