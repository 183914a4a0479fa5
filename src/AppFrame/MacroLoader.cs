using System;
using System.Collections.Generic;
using Welvezo;
using System.IO;
using System.Linq;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Welvezo
{
    /// <summary>
    /// Stores information about all MacroCollections (= Directories with sources).
    /// </summary>
    public class MacroInfo
    {
        /// <summary>
        /// The full path of the assembly.
        /// </summary>
        public string AssemblyPath { get; set; }
        /// <summary>
        /// The assembly type, must be like "NameSpace.ClassName"
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// The full type name (with namespace)
        /// </summary>
        public string FullTypeName { get; set; }
        /// <summary>
        /// An array of all source files which are bundled to this macro. All files must be in the same directory.
        /// </summary>
        public string[] SourceFiles { get; set; }
        /// <summary>
        /// The macro instance.
        /// </summary>
        public WelvezoMacro Macro { get; set; }
        /// <summary>
        /// The formatter instance (can be null).
        /// </summary>
        public WelvezoFormatter Formatter { get; set; }
        /// <summary>
        /// The view extender instance (can be null)
        /// </summary>
        public ViewExtender Extender { get; set; }
        /// <summary>
        /// The macro type (Unknown, Standard, Formatter, ViewExtension or ValueTranslator).
        /// </summary>
        public MacroType Type { get; set; }
    }

    /// <summary>
    /// Stores information about an error from the macro compile process.
    /// </summary>
    public class ErrorInfo
    {
        /// <summary>
        /// The source code files with the error.
        /// </summary>
        public string SourceFile { get; set; }
        /// <summary>
        /// Line (relative to source file!!) where the error occured.
        /// </summary>
        public int Line { get; set; }
        /// <summary>
        /// Column where the error occured.
        /// </summary>
        public int Column { get; set; }
        /// <summary>
        /// The error message.
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// Simple interface to collect all exported macros and formatters.
    /// </summary>
    public partial class MacroLoader
    {
        /// <summary>
        /// Stores the loaded macro collections (every path is an index in the dictionary).
        /// </summary>
        static Dictionary<string, MacroCollection> LoadedCollections =
            new Dictionary<string, MacroCollection>();

        /// <summary>
        /// Stores the loaded macros in one flat list.
        /// </summary>
        static List<MacroInfo> FlatLoadedMacros = new List<MacroInfo>();

        /// <summary>
        /// Stores all errors from the compile process (for displaying in frontend).
        /// </summary>
        static List<ErrorInfo> CompileErrors = new List<ErrorInfo>();

        /// <summary>
        /// Stores all loaded formatters.
        /// </summary>
        static List<MacroInfo> Formatters = new List<MacroInfo>();

        /// <summary>
        /// Stores all loaded extenders.
        /// </summary>
        static List<MacroInfo> Extenders = new List<MacroInfo>();

        /// <summary>
        /// Building EventTest here runs its handlers once during MacroLoader's type initialization.
        /// Any exception thrown there surfaces as a TypeInitializationException on first use of
        /// MacroLoader.
        /// </summary>
        static EventTest eventTest = new EventTest();

        /// <summary>
        /// Clear loaded content. No compile happening.
        /// </summary>
        public static void Clear()
        {
            // MacroDomain and _Dir are left untouched, so assemblies already loaded stay loaded
            // until Init or CompileFromMemory unloads the domain.
            FlatLoadedMacros.Clear();
            Formatters.Clear();
            Extenders.Clear();
            LoadedCollections.Clear();
            CompileErrors.Clear();
        }

        /// <summary>
        /// Get all macros from the given directory.
        /// </summary>
        /// <param name="dir">Directory with the sources</param>
        /// <param name="loadSamples">TRUE if samples should be loaded too.</param>
        /// <returns>Returns an array (can be empty) with the loaded macros.</returns>
        static MacroInfo[] getMacros(DirectoryInfo dir, bool loadSamples)
        {
            // This appends to Formatters and Extenders without clearing them, so callers must
            // clear both first or entries are duplicated. On an exception the lists may keep
            // partial additions while an empty array is returned.
            try
            {
                List<MacroInfo> list = new List<MacroInfo>();

                foreach (KeyValuePair<string, MacroCollection> col in LoadedCollections)
                {
                    MacroInfo[] ms = col.Value._Macros;
                    foreach (MacroInfo mi in ms)
                    {
                        list.Add(mi);
                        if (mi.Type == MacroType.Formatter)
                            Formatters.Add(mi);
                        if (mi.Type == MacroType.ViewExtension)
                            Extenders.Add(mi);
                    }
                }

                return list.ToArray();
            }
            catch (Exception)
            {
                return new MacroInfo[0];
            }
        }

        /// <summary>
        /// Executes a formatter for given content.
        /// </summary>
        /// <param name="name">Formatter name</param>
        /// <param name="content">Content data to map</param>
        /// <param name="width">Max characters in a row (for formatter)</param>
        /// <returns>Returns a list with line content and formatting information.</returns>
        public static LineFormatInfo[] runFormatter(string name, string content, int width)
        {
            // The first formatter with a matching name wins. If it throws, the loop goes on to any
            // later formatter with the same name.
            foreach (MacroInfo mi in Formatters)
            {
                if (mi.Formatter.Name == name)
                {
                    try
                    {
                        return mi.Formatter.Format(content, width);
                    }
                    catch (Exception e)
                    {
                        // UI culture is switched to en-US so that e.ToString() produces English
                        // exception text. The previous culture is put back afterwards.
                        var oldCI = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-us");
                        Application app = new Application();
                        app.WriteMessage("Unhandled exception in macro " + mi.Formatter.Name, MessageType.Error);
                        string txt = e.ToString();
                        app.WriteMessage(txt, MessageType.Error);
                        System.Threading.Thread.CurrentThread.CurrentUICulture = oldCI;
                    }
                    // This forces a full collection and waits for finalizers after each failed
                    // matched call, which blocks the caller. A successful Format returns before
                    // reaching it.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            // With no matching or no successful formatter, the whole content comes back as a
            // single unformatted line, whatever the width.
            return new LineFormatInfo[] { new LineFormatInfo() { Content = content } };
        }


        public static void ConnectExtender(string fileName)
        {
            // Only extenders with an empty FilePattern are connected here, each with null. A
            // failing extender is logged and the remaining ones still run.
            foreach (MacroInfo mi in Extenders)
            {
                if (mi.Extender.FilePattern == "")
                {
                    try
                    {
                        mi.Extender.Connect(null);
                    }
                    catch (Exception e)
                    {
                        Application app = new Application();
                        app.WriteMessage("Unhandled exception in macro " + mi.TypeName, MessageType.Error);
                        app.WriteMessage(e.ToString(), MessageType.Error);
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Compile all sources from macro domain directory.
        /// </summary>
        /// <param name="loadSamples">TRUE if samples should be loaded too.</param>
        /// <param name="createDebugInfo">TRUE for debug file in project dir.</param>
        /// <param name="versionString">App version string</param>
        public static void Update(bool loadSamples, bool createDebugInfo, string versionString)
        {
            // _Dir is set only by Init, so Init must have run before Update.
            if (_Dir.Exists)
            {
                Dictionary<string, bool> dirs = new Dictionary<string, bool>();

                // Passing true excludes the root's own .cs files, so only subdirectories form
                // collections.
                List<DirectoryInfo> subDirs = GetSourceDirectories(_Dir.FullName, true);
                foreach (DirectoryInfo subDir in subDirs)
                {
                    dirs[subDir.FullName] = true;
                    // A collection is rebuilt only when it is new or NeedsUpdate says so, and it
                    // is compiled into the current MacroDomain. Unchanged collections keep their
                    // instances.
                    if (!LoadedCollections.ContainsKey(subDir.FullName) || LoadedCollections[subDir.FullName].NeedsUpdate())
                    {
                        LoadedCollections[subDir.FullName] =
                        new MacroCollection(subDir, MacroDomain, loadSamples, createDebugInfo, versionString);
                    }
                }
                // ToList takes a snapshot because removing keys while enumerating Keys would
                // throw. Entries whose _Dir is null are never removed here.
                foreach (string gone in LoadedCollections.Keys.Where(key => LoadedCollections[key]._Dir != null && !dirs.ContainsKey(key)).ToList())
                    LoadedCollections.Remove(gone);
                // Both lists are emptied because getMacros appends to them. CompileErrors is not
                // refreshed, so getErrors still reports what Init and CompileFromMemory gathered.
                Formatters.Clear();
                Extenders.Clear();
                FlatLoadedMacros = new List<MacroInfo>(getMacros(_Dir, loadSamples));
            }
        }

        /// <summary>
        /// Execute a named macro.
        /// </summary>
        /// <param name="name">Macro name.</param>
        /// <param name="runDebugger">TRUE if the .NET debugger should start.</param>
        public static void ExecuteMacro(string name, bool runDebugger)
        {
            foreach (MacroInfo mi in FlatLoadedMacros)
            {
                // Only Standard macros can be executed. The other types are reached through the
                // formatter and extender lists.
                if (mi.Type != MacroType.Standard)
                    continue;

                // Only the first matching name runs, even if it throws, because of the break
                // below. An unknown name does nothing and reports nothing.
                if (mi.Macro.Name == name)
                {
                    try
                    {
                        if (runDebugger)
                            Debugger.Launch(); 

                        mi.Macro.Execute(new Application());
                    }
                    catch (Exception e)
                    {
                        var oldCI = System.Threading.Thread.CurrentThread.CurrentUICulture;
                        System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-us");
                        Application app = new Application();
                        app.WriteMessage("Unhandled exception in macro " + mi.Macro.Name, MessageType.Error);
                        string txt = e.ToString();
                        app.WriteMessage(txt, MessageType.Error);
                        System.Threading.Thread.CurrentThread.CurrentUICulture = oldCI;
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    break;
                }
            }
        }

        /// <summary>
        /// Get the view extender instance for a file.
        /// </summary>
        /// <param name="name">File name</param>
        /// <returns>Returns the IViewExtender instance or NULL</returns>
        public static ViewExtender getExtender(string name)
        {
            foreach (MacroInfo mi in Extenders)
            {
                try
                {
                    // The first extender in load order whose pattern is empty or matches wins, so
                    // an earlier empty-pattern extender takes every file. A pattern that fails to
                    // parse, or a null pattern, throws and that extender is skipped.
                    if (mi.Extender.FilePattern == "" || Regex.Match(name, mi.Extender.FilePattern, RegexOptions.IgnoreCase).Success)
                        return mi.Extender;
                }
                catch
                {
                    continue;
                }
            }
            return null;
        }

        /// <summary>
        /// Trigger Popup formatter events for all attached extenders.
        /// </summary>
        /// <param name="dispatcher">The dispacher for this particular view instance.</param>
        /// <param name="content">Content trigger data to map.</param>
        /// <param name="line">Line trigger data to map.</param>
        /// <param name="width">Trigger max characters of a row (for formatter)</param>
        /// <returns>Returns a list with line content and formatting information.</returns>
        public static LineFormatInfo[] firePopup(ViewEventDispatcher dispatcher, string content, long line, int width)
        {
            // dispatcher must not be null. The popup content comes entirely from that view's
            // dispatcher.
            return dispatcher.TriggerDisplayPopup(content, line, width);
        }

        /// <summary>
        /// Get all src directories recursively.
        /// </summary>
        /// <param name="path">Directory to look into.</param>
        /// <param name="skipThis">If TRUE, the given directory will not be checked.</param>
        /// <returns>Returns a list with all src-containing Directories.</returns>
        private static List<DirectoryInfo> GetSourceDirectories(string path, bool skipThis)
        {
            List<DirectoryInfo> dirList = new List<DirectoryInfo>();

            DirectoryInfo dirInfo = new DirectoryInfo(path);
            if (dirInfo.Exists)
            {
                // The search is depth first and adds children before their parent. For example,
                // root/A/a.cs and root/A/B/b.cs give [root/A/B, root/A].
                DirectoryInfo[] dirs = dirInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly);
                foreach (DirectoryInfo di in dirs)
                {
                    dirList.AddRange(GetSourceDirectories(di.FullName, false));
                }
                // A directory counts only if it holds .cs files directly. A folder with only
                // nested sources is skipped, but its subfolders are still searched.
                if (!skipThis && dirInfo.GetFiles("*.cs", SearchOption.TopDirectoryOnly).Count() > 0)
                    dirList.Add(dirInfo);
            }

            return dirList;
        }

        /// <summary>
        /// Compiles the given code into an assembly, for testing purpose
        /// </summary>
        /// <param name="code">C# source code as string.</param>
        /// <returns>Returns an array of MacroInfos</returns>
        public static MacroInfo[] CompileFromMemory(string code)
        {
            AppDomainSetup ads = new AppDomainSetup();
            ads.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            // Each call replaces MacroDomain, and every assembly loaded into the previous domain
            // is unloaded with it.
            if (MacroDomain != null)
                AppDomain.Unload(MacroDomain);
            MacroDomain = AppDomain.CreateDomain("Macros", null, ads);
            MacroDomain.AssemblyResolve += ExtDom_AssemblyResolve;

            Dictionary<string, MacroCollection> loadedCollections = new Dictionary<string, MacroCollection>();

            // Entries tagged "<USER>" from an earlier call are dropped first so that repeated
            // calls do not pile up.
            FlatLoadedMacros.RemoveAll(mi => mi.AssemblyPath == "<USER>");
            Formatters.RemoveAll(mi => mi.AssemblyPath == "<USER>");
            Extenders.RemoveAll(mi => mi.AssemblyPath == "<USER>");
            // The fixed "<USER>" key keeps one in-memory collection at a time. The local
            // dictionary holds only it, so the loop below registers just the new macros.
            LoadedCollections["<USER>"] = loadedCollections["<USER>"] =
                    new MacroCollection(code, MacroDomain);

            List<MacroInfo> list = new List<MacroInfo>();

            foreach (KeyValuePair<string, MacroCollection> col in loadedCollections)
            {
                foreach (MacroInfo mi in col.Value._Macros)
                {
                    FlatLoadedMacros.Add(mi);
                    list.Add(mi);
                    if (mi.Type == MacroType.Formatter)
                        Formatters.Add(mi);
                    if (mi.Type == MacroType.ViewExtension)
                        Extenders.Add(mi);
                }
                // Errors are appended and never cleared here, so errors from earlier compiles
                // remain until Clear.
                if (col.Value._Errors != null)
                    foreach (var error in col.Value._Errors)
                    {
                        CompilerError t = error as CompilerError;
                        ErrorInfo err = new ErrorInfo()
                        {
                            Column = t.Column,
                            Line = t.Line,
                            Message = t.ErrorText,
                            SourceFile = t.FileName,
                        };
                        CompileErrors.Add(err);
                    }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Load and init from directory.
        /// </summary>
        /// <param name="path">Directory path</param>
        /// <param name="loadSamples">TRUE if samples should be loaded too.</param>
        /// <param name="createDebugInfo">TRUE for debug file in project dir.</param>
        /// <param name="version">App version string</param>
        /// <returns>Returns an array of MacroInfos</returns>
        public static MacroInfo[] Init(string path, bool loadSamples, bool createDebugInfo, string version)
        {
            // _Dir is kept for later Update calls.
            _Dir = new DirectoryInfo(path);

            AppDomainSetup ads = new AppDomainSetup();
            ads.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            if (MacroDomain != null)
                AppDomain.Unload(MacroDomain);
            MacroDomain = AppDomain.CreateDomain("Macros", null, ads);
            MacroDomain.AssemblyResolve += ExtDom_AssemblyResolve;

            // Init does not empty FlatLoadedMacros, Formatters, Extenders or CompileErrors. Call
            // Clear before initializing again to avoid duplicates.
            Dictionary<string, MacroCollection> loadedCollections = new Dictionary<string, MacroCollection>();

            // A missing directory still recreates the domain but yields an empty array.
            if (_Dir.Exists)
            {
                List<DirectoryInfo> subDirs = GetSourceDirectories(path, true);
                foreach (DirectoryInfo subDir in subDirs)
                {
                    // Existing entries for the same path are overwritten. Entries for paths no
                    // longer found stay in LoadedCollections.
                    LoadedCollections[subDir.FullName] =
                        loadedCollections[subDir.FullName] =
                    new MacroCollection(subDir, MacroDomain, loadSamples, createDebugInfo, version);
                }
            }

            List<MacroInfo> list = new List<MacroInfo>();

            foreach (KeyValuePair<string, MacroCollection> col in loadedCollections)
            {
                foreach (MacroInfo mi in col.Value._Macros)
                {
                    FlatLoadedMacros.Add(mi);
                    list.Add(mi);
                    if (mi.Type == MacroType.Formatter)
                        Formatters.Add(mi);
                    if (mi.Type == MacroType.ViewExtension)
                        Extenders.Add(mi);
                }
                if (col.Value._Errors != null)
                    foreach (var error in col.Value._Errors)
                    {
                        CompilerError t = error as CompilerError;
                        ErrorInfo err = new ErrorInfo()
                        {
                            Column = t.Column,
                            Line = t.Line,
                            Message = t.ErrorText,
                            SourceFile = t.FileName,
                        };
                        CompileErrors.Add(err);
                    }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Get all compile errors from last compile run.
        /// </summary>
        /// <returns>Returns an array of ErrorInfos.</returns>
        public static ErrorInfo[] getErrors()
        {
            return CompileErrors.ToArray();
        }

        static string Frameworks = "";
        static DirectoryInfo _Dir = null;
        /// <summary>
        /// MacroDomain stays null until Init or CompileFromMemory creates it.
        /// </summary>
        static AppDomain MacroDomain = null;

        /// <summary>
        /// Get all loaded .NET framework (for diagnostics only)
        /// </summary>
        /// <returns>Returns the loaded .NET frameworks as one string</returns>
        public static string getFrameworks()
        {
            // The description is read once and cached. A null or empty cache triggers a new read.
            if (Frameworks == "" || Frameworks == null)
            {
                Frameworks = RuntimeInformation.FrameworkDescription;
            }
            return Frameworks;
        }
    }
}
