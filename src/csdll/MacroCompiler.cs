/*
 * Compiles user C# sources into a library and turns the resulting types into macro, formatter and
 * view-extender entries. MacroCollection drives it. A directory build calls CompileMacroDirectory,
 * which recompiles only when the dll is missing or a manifest of files, timestamps and version has
 * changed, and then loads the dll from disk. A string build calls CompileFromMemory and takes the
 * assembly left in the static _Assembly. Compile errors travel through the static _Errors field,
 * which each collection copies right after a failed compile. Load failures are added to the
 * collection's own list and echoed through Application.WriteMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Security.Policy;
using System.Security.Permissions;
using Microsoft.CSharp;
using System.IO;


namespace Welvezo
{
    /// <summary>
    /// Results and errors come back through the two static fields rather than return values, so the
    /// most recent compile determines what a caller reads.
    /// </summary>
    class MacroCompiler
    {
        /// <summary>
        /// Errors of the most recent compile that reported errors. It is only overwritten in that
        /// case, so after any other failure it still holds an earlier collection, or null.
        /// </summary>
        internal static CompilerErrorCollection _Errors = null;
        /// <summary>
        /// Set only by a successful CompileFromMemory. CompileMacroDirectory clears it because
        /// directory builds are loaded from the dll file.
        /// </summary>
        internal static Assembly _Assembly = null;

        /// <summary>
        /// True when file1 was last written after file2, judged only by last-write timestamps.
        /// </summary>
        internal static bool isNewer(string file1, string file2) {
            return System.IO.File.GetLastWriteTime(file1) > System.IO.File.GetLastWriteTime(file2);
        }

        /// <summary>
        /// Reads both files fully and compares them byte by byte. A missing file throws instead of
        /// returning false.
        /// </summary>
        public static bool AreFileContentsEqual(String path1, String path2)
        {
            return File.ReadAllBytes(path1).SequenceEqual(File.ReadAllBytes(path2));
        }

        /// <summary>
        /// Lengths are compared first, so files of different size are never read, and two empty
        /// files count as equal without any read.
        /// </summary>
        public static bool AreFileContentsEqual(FileInfo fi1, FileInfo fi2)
        {
            return (fi1.Length == fi2.Length) &&
                (fi1.Length == 0 || File.ReadAllBytes(fi1.FullName).SequenceEqual(File.ReadAllBytes(fi2.FullName)));
        }

        /// <summary>
        /// Writes a manifest made of the version string plus one line per file with its name and
        /// last-write time, then compares it with the one kept from the previous call. Adding,
        /// removing or touching a file, or changing the version, makes them differ. It returns
        /// false only when an earlier Files.txt exists and matches exactly. A first run, a change
        /// or any exception returns true.
        /// </summary>
        public static bool checkRequiredCompile(FileInfo[] info, DirectoryInfo dir, String versionString) 
        {
            // Sorting by full path keeps the manifest independent of the order the directory
            // listing returned. The caller's array is sorted in place.
            System.Array.Sort(info, (FileInfo x, FileInfo y) => x.FullName.CompareTo(y.FullName));
            String filesPath = System.IO.Path.Combine(dir.FullName, "Files.txt");
            String filesPathNew = System.IO.Path.Combine(dir.FullName, "FilesNew.txt");
            bool hasFilesFile = System.IO.File.Exists(filesPath);
            try
            {
                // When a manifest already exists, the new one goes to FilesNew.txt so the two can
                // be compared. On a first run Files.txt is written directly and control falls
                // through to return true.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(hasFilesFile ? filesPathNew : filesPath);
                sw.WriteLine(versionString);
                foreach (System.IO.FileInfo fi in info)
                {
                    // The time is written with DateTime.ToString() and no format, so changes are
                    // seen only at that format's resolution and in the current culture's layout.
                    sw.WriteLine(fi.ToString()+ " "+ fi.LastWriteTime.ToString());
                }
                sw.Close();
                if (hasFilesFile)
                {
                    // Identical manifests mean no file, time or version changed, so the new copy
                    // is discarded and no compile is needed.
                    if (AreFileContentsEqual(filesPath, filesPathNew))
                    {
                        File.Delete(filesPathNew);
                        return false;
                    }
                    // The new manifest replaces the old one so that this state becomes the
                    // baseline for the next comparison.
                    File.Delete(filesPath);
                    File.Move(filesPathNew, filesPath);
                    return true; 
                }
            }
            catch
            {
            }

            // Reached on a first run and when writing or comparing throws; either way the caller
            // goes on to rebuild.
            return true;
        }

        /// <summary>
        /// Builds the shared settings: a library with debug information, written to disk,
        /// referencing a fixed set of framework assemblies. With a directory, the output is the
        /// directory's own name plus .dll inside it, so C:\m\Foo gives C:\m\Foo\Foo.dll, the same
        /// path MacroCollection.GetTargetFile computes. With null, no output path is set.
        /// </summary>
        internal static CompilerParameters getCompileParameters(DirectoryInfo dir) {
            CompilerParameters cp = new CompilerParameters();
            cp.IncludeDebugInformation = true;
            cp.GenerateInMemory = false;
			cp.TreatWarningsAsErrors = false;
            cp.GenerateExecutable = false;

            cp.ReferencedAssemblies.Add("System.IO.dll");
			cp.ReferencedAssemblies.Add("System.dll");
			cp.ReferencedAssemblies.Add("System.Core.dll");
			cp.ReferencedAssemblies.Add("System.Drawing.dll");
            cp.ReferencedAssemblies.Add("System.Linq.dll");
            cp.ReferencedAssemblies.Add("System.Data.Linq.dll");
     
            if (dir != null) 
            { 
                cp.OutputAssembly = System.IO.Path.Combine(dir.FullName, dir.Name + ".dll");         
            }

            // Referencing the running assembly by its location gives compiled code access to the
            // types defined here, such as the macro base classes.
            string welvezoDllPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            cp.ReferencedAssemblies.Add(welvezoDllPath);

            return cp;

        }

        /// <summary>
        /// Compiles a single source string with no output directory. On compile errors it stores
        /// them in _Errors, writes each through Application.WriteMessage and returns false. Any
        /// exception also returns false but leaves _Errors untouched.
        /// </summary>
        internal static bool CompileFromMemory(string code)
        {
            CompilerParameters cp = getCompileParameters(null);

			CodeDomProvider cs = new CSharpCodeProvider();
            

            if (cs == null) 
                return false;
            try
            {
                CompilerResults cr = cs.CompileAssemblyFromSource(cp, code );

                if (cr.Errors.HasErrors)
                {
                    // Stored before reporting, so the caller can copy the collection after the
                    // false return.
                    _Errors = cr.Errors;
                    string[] errorStrings = getErrorStrings(cr);
                    Application app = new Application();
                    foreach (string s in errorStrings)
                    {
                        app.WriteMessage(s);
                    }
 
                    return false;
                }
                // MacroCollection reads the loaded assembly straight from this field after the
                // true return.
                _Assembly = cr.CompiledAssembly;
                return true;
            }
            catch
            {
                return false;
            }
        }


        internal static string[] getErrorStrings(CompilerResults cr)
        {
            string[] results = new string[cr.Errors.Count];
            int i = 0;
            foreach (CompilerError ce in cr.Errors)
            {
                string tempString = ce.FileName;
                tempString += "(";
                tempString += ce.Line.ToString();
                tempString += ") : ";
                tempString += ce.IsWarning ? "warning " : "error ";
                tempString += ce.ErrorNumber;
                tempString += " : ";
                tempString += ce.ErrorText;
                results[i++]=tempString;
            }
            return results;

        }

        /// <summary>
        /// Compiles every .cs file directly in dir into its dll, or skips the compile when nothing
        /// changed. It returns true both after a clean compile and after a skip. Extra references
        /// come from References.txt, one per line. It returns false when the old dll cannot be
        /// deleted or the compile reports errors; only the latter sets _Errors.
        /// </summary>
        internal static bool CompileMacroDirectory(DirectoryInfo dir, bool loadSamples, bool createDebugInfo, string versionString)
        {
            // Cleared because a directory build is loaded later from the dll path, not from this
            // field.
            _Assembly=null;
            CompilerParameters cp = getCompileParameters(dir);
            cp.IncludeDebugInformation = createDebugInfo;

            // A missing dll forces a build even when the manifest is unchanged.
            bool needsCompile= !File.Exists(cp.OutputAssembly);
            List<FileInfo> checklist = new List<FileInfo>();

  
            // The pattern has no wildcard, so this loop sees at most References.txt itself. Its
            // timestamp joins the manifest, so editing it triggers a rebuild. Every line, blank
            // ones included, is added as a reference exactly as read.
            foreach (System.IO.FileInfo infoReference in dir.GetFiles("References.txt"))
            {
                checklist.Add(infoReference);
                StreamReader sr = new StreamReader(infoReference.FullName);
                string line;

                while ((line = sr.ReadLine()) != null) {
                    cp.ReferencedAssemblies.Add(line);
                }
                sr.Close();       
            }

            System.IO.FileInfo[] infos = dir.GetFiles("*.cs");
            List<String> filenames = new List<String>();

            foreach (System.IO.FileInfo info in infos)
            {
                // Files whose full path contains .net\Samples\ are left out of both the compile
                // and the manifest unless loadSamples is set. Only the top directory is listed, so
                // this keeps or drops a whole samples directory at once.
                if (loadSamples || (!info.FullName.Contains(".net\\Samples\\")))
                {
                    checklist.Add(info);
                    filenames.Add(info.FullName);
                }
            }

            // The |= operator still evaluates checkRequiredCompile when the dll is missing, so the
            // manifest is refreshed on every call.
            needsCompile |= checkRequiredCompile(checklist.ToArray(), dir, versionString);

            if (!needsCompile)
            {
                return true;
            }

            try
            {
                // Deleting the old dll first means a failed compile leaves no dll behind. The next
                // call then rebuilds through the missing-file check, even though the manifest
                // already matches. If the delete throws, for example on a locked dll, the method
                // returns false with no error recorded.
                if (File.Exists(cp.OutputAssembly))
                {
                    File.Delete(cp.OutputAssembly);
                }
            }
            catch
            {
                return false;
            }

            CodeDomProvider cs = new CSharpCodeProvider();
            if (cs == null) 
                return false;
            string[] fileNamesToCompile= filenames.ToArray();
            // The references read from References.txt were already added to cp above, so they
            // apply to this compile.
            CompilerResults cr = cs.CompileAssemblyFromFile(cp, fileNamesToCompile);

            if (cr.Errors.HasErrors)
            {
                _Errors = cr.Errors;
                string[] errorStrings = getErrorStrings(cr);
                Application app = new Application();
                foreach (string s in errorStrings)
                {
                    app.WriteMessage(s);
                }

                return false;
            }

            return true;
        }
        /// <summary>
        /// Has no body; calling it changes nothing.
        /// </summary>
        internal void unloadMacros()
        {
        }

    }



    /// <summary>
    /// Holds the macros, formatters and view extenders found in one compiled assembly, built from
    /// either a directory or a code string. Each constructor compiles and loads immediately.
    /// </summary>
    class MacroCollection
    {
    
        private AppDomain _Domain;
        internal DirectoryInfo _Dir;
        internal Assembly _Assembly;
        /// <summary>
        /// One entry per type that was successfully instantiated. It is an empty array, not null,
        /// when compiling or loading fails.
        /// </summary>
        internal MacroInfo[] _Macros;
        /// <summary>
        /// Compile errors copied from MacroCompiler plus load or instantiation errors added by
        /// addError. It stays null when nothing failed.
        /// </summary>
        internal CompilerErrorCollection _Errors;

        /// <summary>
        /// Decides whether files under .net\Samples\ count as sources. The string constructor sets
        /// it to false.
        /// </summary>
        internal bool _LoadSamples = true;




        /// <summary>
        /// On success, loads from disk either the dll just written or the one left from an earlier
        /// call when nothing changed.
        /// </summary>
        internal MacroCollection(DirectoryInfo directory, AppDomain domain, bool loadSamples, bool debugInfo, String versionString)
        {
            this._Domain = domain;
            _Dir = directory;
            _LoadSamples = loadSamples;

            if (MacroCompiler.CompileMacroDirectory(directory, loadSamples, debugInfo, versionString))
            {
                LoadMacros(null);
            }
            else
            {
                this._Macros = new MacroInfo[0];
                // Copied straight away, since the next compile may replace the static list.
                this._Errors = MacroCompiler._Errors;
            }
 
        }

        /// <summary>
        /// _Dir stays null here, so loaded entries report &lt;USER&gt; as their path and an empty
        /// source-file list.
        /// </summary>
        internal MacroCollection(string code, AppDomain domain)
        {
            this._Domain = domain;
            _LoadSamples = false;

            if (MacroCompiler.CompileFromMemory(code))
            {
                LoadMacros(MacroCompiler._Assembly);
            }
            else
            {
                this._Macros = new MacroInfo[0];
                this._Errors = MacroCompiler._Errors;
            }
 
        }
        /// <summary>
        /// Checks timestamps only. It returns true when the dll is missing or any .cs file in the
        /// directory, with the extension compared case-insensitively, was written after it. It
        /// relies on _Dir, so a string-built collection throws here.
        /// </summary>
        internal bool NeedsUpdate() { 
      
            FileInfo di = new FileInfo(GetTargetFile(_Dir));
            if (!di.Exists)
                return true;
            foreach (System.IO.FileInfo fi in _Dir.GetFiles()) { 
                if (fi.Extension.ToLowerInvariant()==".cs" && fi.LastWriteTime>di.LastWriteTime)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For directory C:\m\Foo this gives C:\m\Foo\Foo.dll; GetSymbolFile gives Foo.pdb in the
        /// same place.
        /// </summary>
        internal static String GetTargetFile(DirectoryInfo dir) {
            return System.IO.Path.Combine ( dir.FullName , dir.Name + ".dll");
        }

        internal static String GetSymbolFile(DirectoryInfo dir) {
            return System.IO.Path.Combine ( dir.FullName , dir.Name + ".pdb");
        }

        /// <summary>
        /// Lists the top-level .cs files of _Dir, dropping paths that contain \.net\Samples\ unless
        /// _LoadSamples is set. The dir argument is not read.
        /// </summary>
        internal string[] GetSourceFiles(DirectoryInfo dir) { 
            List<String> ret = new List<string>();
                    foreach (System.IO.FileInfo fi in _Dir.GetFiles("*.cs" , SearchOption.TopDirectoryOnly))
                    {
                        
                        if (_LoadSamples || (!fi.FullName.Contains("\\.net\\Samples\\")))
                        {
                            ret.Add(fi.FullName);
                        }
                    }
            return ret.ToArray();
        }

        /// <summary>
        /// Walks the base-type chain matching by simple name only. The type itself or any ancestor
        /// named WelvezoMacro qualifies regardless of namespace, and the walk stops at a type with
        /// no base.
        /// </summary>
        internal static bool IsMacro(Type type)
        {
            if (type.Name == "WelvezoMacro")
                return true;
            if (type.BaseType != null)
                return IsMacro(type.BaseType);
            return false;
        }

        /// <summary>
        /// Same base-chain walk as IsMacro, matching the name WelvezoFormatter.
        /// </summary>
        internal static bool IsFormatter(Type type)
        {
            if (type.Name == "WelvezoFormatter")
                return true;
            if (type.BaseType != null)
                return IsFormatter(type.BaseType);
            return false;
        }

        /// <summary>
        /// Same base-chain walk, matching the name ViewExtender.
        /// </summary>
        internal static bool IsExtender(Type type) {
            if (type.Name == "ViewExtender")
                return true;
            if (type.BaseType != null)
                return IsExtender(type.BaseType);
            return false;
        }

        /// <summary>
        /// Fills _Macros from the given assembly, or, when that is null, from the dll and pdb in
        /// _Dir. Each type is tested as a macro, then a formatter, then an extender, and the first
        /// match creates one instance through its parameterless constructor. A failed creation or
        /// cast is recorded through addError and the type is skipped. Any other exception, such as
        /// from the load or GetTypes, empties _Macros and records one error.
        /// </summary>
        private void LoadMacros(Assembly assembly)
        {
            try
            { 
                this._Assembly = assembly;
                FileInfo di=null;
                if (this._Assembly==null) { 
               
                    di = new FileInfo(GetTargetFile(_Dir));
                    FileInfo fis = new FileInfo(GetSymbolFile(_Dir));
                    // Loading from bytes instead of the path leaves the dll file free to be
                    // deleted and rewritten by a later compile. A missing pdb is passed as an
                    // empty byte array.
                    this._Assembly=Assembly.Load(File.ReadAllBytes(di.FullName),fis.Exists? File.ReadAllBytes(fis.FullName):new byte[0]);
                }
                if (this._Assembly != null)
                { 
                    List<MacroInfo> macros = new List<MacroInfo>();

                    foreach (Type type in this._Assembly.GetTypes())
                    {
                        // Abstract macro types are skipped here but still fall through to the
                        // formatter and extender checks below.
                        if (IsMacro(type) && !type.IsAbstract)
                        {
                            object[] attribs = type.GetCustomAttributes(false);
                            
                            try
                            {
                                MacroInfo info = new MacroInfo();
                                // <USER> marks an assembly that came from a code string rather
                                // than a file.
                                info.AssemblyPath = (di != null) ? di.FullName : "<USER>";
                                info.TypeName = type.Name;
                                info.Type = MacroType.Standard;
                                info.FullTypeName = type.FullName;
                                // The cast throws InvalidCastException when the matched base is a
                                // different class that only shares the name; the catch below
                                // records that.
                                info.Macro = (WelvezoMacro)System.Activator.CreateInstance(type);
                                info.SourceFiles = (_Dir!=null)? GetSourceFiles(_Dir) : new String[0];
                                macros.Add(info);
                                // continue prevents a type from also being registered under a
                                // later category.
                                continue;

                            }
                            catch (System.Exception e)
                            {
                                addError(type.FullName + ": ", e);
                                continue;
                            }
                        }
                        // Abstract types are not excluded here, so trying to create one throws and
                        // becomes an error entry.
                        if (IsFormatter(type))
                        {
                            object[] attribs = type.GetCustomAttributes(false);

                            try
                            {
                                MacroInfo info = new MacroInfo();
                                info.AssemblyPath = (di != null) ? di.FullName : "<USER>";
                                info.TypeName = type.Name;
                                info.Type = MacroType.Formatter;
                                info.FullTypeName = type.FullName;
                                info.Formatter = (WelvezoFormatter)System.Activator.CreateInstance(type);
                                info.SourceFiles = (_Dir!=null)? GetSourceFiles(_Dir) : new String[0];
                                macros.Add(info);
                                continue;

                            }
                            catch (System.Exception e)
                            {
                                addError(type.FullName + ": ", e);
                                continue;
                            }
                        }
                        if (IsExtender(type))
                        {
                            object[] attribs = type.GetCustomAttributes(false);

                            try
                            {
                                MacroInfo info = new MacroInfo();
                                info.AssemblyPath = (di != null) ? di.FullName : "<USER>";
                                info.TypeName = type.Name;
                                info.Type = MacroType.ViewExtension;
                                info.FullTypeName = type.FullName;
                                info.Extender= (ViewExtender)System.Activator.CreateInstance(type);
                                info.SourceFiles = (_Dir!=null)? GetSourceFiles(_Dir) : new String[0];
                                macros.Add(info);


                            }
                            catch (System.Exception e)
                            {
                                addError(type.FullName + ": ", e);
                            }
                        }
                    }
                    // Reached only after every type was examined; an exception above discards the
                    // partial list.
                    this._Macros = macros.ToArray();
                }
            }
            catch (System.Exception e)
            {
                // This also drops entries already collected during this call.
                this._Macros = new MacroInfo[0];
                addError("", e);
            }
        }
        // Reports a failure to load the assembly or create one of its macros as the compile errors are reported.
        private void addError(String text, System.Exception e)
        {
            // The inner exception is preferred because Activator.CreateInstance wraps a
            // constructor's exception in TargetInvocationException. For example, a constructor in
            // Ns.M throwing "x missing" yields "Ns.M: x missing", with line and column 0 and an
            // empty error number.
            CompilerError error = new CompilerError((_Dir != null) ? GetTargetFile(_Dir) : "<USER>", 0, 0, "", text + (e.InnerException ?? e).Message);
            // Created on demand, so a collection that loaded cleanly keeps a null list.
            if (this._Errors == null)
                this._Errors = new CompilerErrorCollection();
            this._Errors.Add(error);
            // Echoed as file : error : text, without the line and error number that compiler
            // messages carry.
            new Application().WriteMessage(error.FileName + " : error : " + error.ErrorText);
        }
        internal void unloadMacros()
        {
        }
 
    }
}
