using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Resources;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.COBOL.CompilerUtil;
using System.Globalization;
using System.Diagnostics;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// Summary description for COBOLCompiler.
    /// </summary>
    public class COBOLCompiler : ICodeCompiler
    {
        /// <summary>
        /// Program name, joined to the directory from CheckerFactory.GetNetExpressBin when the
        /// process is started.
        /// </summary>
        private const string COBOL_EXE = "cobol.exe";
        /// <summary>
        /// Directive keywords are written followed by their value in double quotes, e.g.
        /// ilref"System.dll".
        /// </summary>
        private const string ILSOURCE = "ilsource";
        private const string ILREF = "ilref";
        private const string ANIM = "anim";
        private const string ILMAIN = "ilmain";
        private const string COPYPATH = "COPYPATH";
        /// <summary>
        /// The keyword is 10 characters long, and GenerateDirectivesFile relies on that to find the
        /// delimiter after it in CompilerOptions.
        /// </summary>
        private const string ILASSEMBLY = "ilassembly";
        /// <summary>
        /// 8 characters long, so GenerateDirectivesFile reads the delimiter at offset 8 after the
        /// keyword.
        /// </summary>
        private const string ILOUTPUT = "iloutput";
        private const string ILGENEXE = "ilgen";
        private const string ILGENDLL = "ilgen(sub)";
        /// <summary>
        /// These four are written at the end of each directives file that is completed.
        /// </summary>
        private const string NOERRQ = "noerrq";
        private const string NOQUERY = "noquery";
        private const string VISUALSTUDIO = "visualstudio(1)";
        private const string PRESERVECASE = "preservecase";
        /// <summary>
        /// A line is classified by these markers. With the closing parenthesis before them they
        /// span 10 and 12 characters, the amounts GenerateCompilerError strips after the column
        /// number.
        /// </summary>
        private const string ERRORMESSAGE = " : error ";
        private const string WARNINGMESSAGE = " : warning ";
        /// <summary>
        /// Error text used when the compiler fails without any error line or standard error text.
        /// </summary>
        private const string CHECKFAILED = "Checking failed";
        private const string COBCPY = "COBCPY";
        /// <summary>
        /// Both quotes are the same double-quote character, and OPENQUOTE is also compared with
        /// single characters of CompilerOptions.
        /// </summary>
        private const string OPENQUOTE = "\"";
        private const string CLOSEQUOTE = "\"";
        /// <summary>
        /// Removed case-insensitively wherever it appears in the path built by BuildCobcpy.
        /// </summary>
        private const string COBCPYENVVAR = "%COBCPY%";

        private static readonly ILogger g_logger = LogFactory.GetLogger("MF.IDE.CodeDom.COBOLCompiler");

        /// <summary>
        /// Only writes a debug message; the class has no instance state, so each compile call is
        /// independent.
        /// </summary>
        public COBOLCompiler()
        {
            g_logger.LogDebug("ALVOVIO: CobolCompiler()");
            return;
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromDom(CompilerParameters options,
                                                      CodeCompileUnit compilationUnit)
        {
            CompilerResults cobolresults = null;
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromDom");
            // A null unit is rejected before any temporary file is created.
            if (compilationUnit == null)
            {
                throw new ArgumentNullException("compilationUnit");
            }
            // Allocate a temp file name.
            TempFileCollection temp = new TempFileCollection();
            try {
                // With keepFile false, each name added here is removed by temp.Delete in the
                // finally block. This .tmp name is what CreateGenerator receives.
                string codegenfilename = temp.AddExtension("tmp", false);

                // Create a cobol source file
                COBOLCodeProvider cp = new COBOLCodeProvider();
                ICodeGenerator cg = cp.CreateGenerator(codegenfilename);

                // Get the namespace
                CodeNamespace cnms = compilationUnit.Namespaces[0];

                // Create the sourcefile
                string cobolfilename = temp.AddExtension("cbl", false);
                // The .cbl file shares the collection's base name with the .tmp file;
                // FileMode.Create overwrites an existing file.
                FileStream fileStream = new FileStream(cobolfilename, FileMode.Create);
                StreamWriter cobolsource = new StreamWriter(fileStream);

                // Generate the source code
                cg.GenerateCodeFromNamespace(cnms, cobolsource, new CodeGeneratorOptions());
                // Closing flushes the writer, and it must happen before Compile so cobol.exe reads
                // the whole generated text.
                cobolsource.Close();

                // Compile the cobol sourcecode
                cobolresults = Compile(options, cobolfilename);
            }
            finally
            {
                // Runs even when generation or compilation throws, so the .tmp and .cbl files are
                // removed; the compiled output is not in this collection and stays.
                temp.Delete();
                ((IDisposable)temp).Dispose();
            }
            return cobolresults; 
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromFile(CompilerParameters options,
                                                       string fileName)
        {
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromFile");
            // The caller's file is compiled in place, and nothing here deletes it.
            return Compile(options, fileName);
        }
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromSource(CompilerParameters options,
                                                         string source)
        {
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromSource");
            // Holds the .cbl file written from the string; it is deleted in the finally block
            // after Compile returns.
            TempFileCollection tmpfile = new TempFileCollection();
            CompilerResults cobolresults = null;
            try
            {
                string sourceFilename = tmpfile.AddExtension("cbl", false);
                // Throws an IOException if the file already exists, because
                // CreateSourceFileFromStream opens it with FileMode.CreateNew.
                CreateSourceFileFromStream(sourceFilename, source);
                cobolresults = Compile(options, sourceFilename);
            }
            finally
            {
                tmpfile.Delete();
                ((IDisposable)tmpfile).Dispose();
            }
            return cobolresults;
        }
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromDomBatch(CompilerParameters options,
                                                           CodeCompileUnit[] compilationUnits)
        {
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromDomBatch");
            TempFileCollection temp = new TempFileCollection();
            CompilerResults cobolresults = null;
           
            try
            {
                // Collects the generated .cbl names in input order. The first becomes the
                // command-line source and the rest become ilsource directives.
                ArrayList cobolsources = new ArrayList();
                int j = 0;
                foreach (CodeCompileUnit cp in compilationUnits)
                {
	                // The index keeps each file name distinct under the shared base name, since
	                // one collection cannot hold the same file twice; e.g. the second unit gets
	                // extensions tmp1 and cbl1.
	                string jstr = Convert.ToString(j, CultureInfo.InvariantCulture);
	                string codegenfilename = temp.AddExtension("tmp" + jstr, false);

	                // Create a cobol source file
	                COBOLCodeProvider cobolprovider = new COBOLCodeProvider();
	                ICodeGenerator cobolgenerator = cobolprovider.CreateGenerator(codegenfilename);
	                // Namespace
	                CodeNamespace cnms = cp.Namespaces[0];
	                // Create the sourcefile
	                string cobolfilename = temp.AddExtension("cbl" + jstr);
	                FileStream fileStream = new FileStream(cobolfilename, FileMode.Create);
	                StreamWriter cobolsource = new StreamWriter(fileStream);

	                // Generate the source code
	                cobolgenerator.GenerateCodeFromNamespace(cnms, cobolsource, new CodeGeneratorOptions());
	                cobolsource.Close();
	                cobolsources.Add(cobolfilename);
	                ++j;
                }
                // Copies the ArrayList into a string array in the same order, as the array
                // overload of Compile needs.
                string[] sourcefiles = new string[cobolsources.Count];
                j = 0;
                foreach (string filename in cobolsources)
                {
	                sourcefiles[j++] = filename;
                }
                // All units go to one compiler run. An empty compilationUnits array yields a null
                // result, because Compile returns null for an empty list.
                cobolresults = Compile(options, sourcefiles);
            }
            finally
            {
                temp.Delete();
                ((IDisposable)temp).Dispose();
            }

            return cobolresults;
        }
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromFileBatch(CompilerParameters options,
                                                            string[] fileNames)
        {
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromFileBatch");
            // Files are passed through unchanged, and the directory of the first one is added to
            // the copy-file search path.
            return Compile(options, fileNames);
        }
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public CompilerResults CompileAssemblyFromSourceBatch(CompilerParameters options,
                                                              string[] sources)
        {
            g_logger.LogDebug("ALVOVIO: Entering CompileAssemblyFromSourceBatch");
            TempFileCollection tmpfile = new TempFileCollection();
            CompilerResults cobolresults = null;
            try
            {
                ArrayList cobolsources = new ArrayList();
                int j = 0;
                foreach (string source in sources)
                {
                    // Gives each string its own extension, cbl0, cbl1 and so on, under the
                    // collection's base name.
                    string jstr = Convert.ToString(j, CultureInfo.InvariantCulture);
                    // Create the sourcefile
                    string sourceFilename = tmpfile.AddExtension("cbl" + jstr);
                    // Each string is split into lines by CreateSourceFileFromStream before the
                    // run.
                    CreateSourceFileFromStream(sourceFilename, source);
                    cobolsources.Add(sourceFilename);
                    ++j;
                }
                string[] sourcefiles = new string[cobolsources.Count];
                j = 0;
                foreach (string filename in cobolsources)
                {
                    sourcefiles[j++] = filename;
                }
                // An empty sources array yields a null result, because Compile returns null for an
                // empty file list.
                cobolresults = Compile(options, sourcefiles);
            }
            finally
            {
                tmpfile.Delete();
                ((IDisposable)tmpfile).Dispose();
            }

            return cobolresults;
        }
        /// <summary>
        /// Writes one directive per line and returns the expected output path: output directory,
        /// assembly name, and .exe or .dll. Any exception is logged and yields null, and then
        /// Compile neither loads nor records an assembly.
        /// </summary>
        public static string GenerateDirectivesFile(string directivesFilename, CompilerParameters options, string[] sourcefileArray)
        {
            try
            {
	            g_logger.LogDebug("GenerateDirectivesfile() {0}", directivesFilename);
	            // The writer is closed near the end of the try block, which must happen before the
	            // compiler reads the file.
	            TextWriter directivesFile = new StreamWriter(directivesFilename);

	            // Entry 0 is skipped because Compile names it on the command line. Each later file
	            // becomes an ilsource directive after FileUtil.UnquoteFileName.
	            if (sourcefileArray!=null && sourcefileArray.Length > 1)
	            {
		            for (int i = 1; i < sourcefileArray.Length; ++i)
		            {
			            StringBuilder ilsource = new StringBuilder();
			            ilsource.Append(ILSOURCE);
			            ilsource.Append(OPENQUOTE);
			            ilsource.Append(FileUtil.UnquoteFileName(sourcefileArray[i]));
			            ilsource.Append(CLOSEQUOTE);
			            directivesFile.WriteLine(ilsource.ToString());
		            }
	            }

	            // Each reference is written as given, without RemoveQuotes.
	            foreach(string referenceAssembly in options.ReferencedAssemblies)
	            {
		            StringBuilder ilref = new StringBuilder();
		            ilref.Append(ILREF);
		            ilref.Append(OPENQUOTE);
		            ilref.Append(referenceAssembly);
		            ilref.Append(CLOSEQUOTE);
		            directivesFile.WriteLine(ilref.ToString());
	            }

	            if (options.IncludeDebugInformation)
	            {
		            directivesFile.WriteLine(ANIM);
	            }

	            // Any quotes inside MainClass are stripped before it is wrapped in new ones.
	            if (options.MainClass!=null)
	            {
		            StringBuilder ilmain = new StringBuilder();
		            ilmain.Append(ILMAIN);
		            ilmain.Append(OPENQUOTE);
		            ilmain.Append(RemoveQuotes(options.MainClass));
		            ilmain.Append(CLOSEQUOTE);
		            directivesFile.WriteLine(ilmain.ToString());
	            }

	            // Filled from a COPYPATH directive in CompilerOptions. That directive is held back
	            // from the pass-through so it can be merged into the search path below.
	            string copypath = string.Empty;
	            if(options.CompilerOptions != null) {
		            string optionsStr = options.CompilerOptions;
		            // r1 finds the next directive word, and r2 and r3 match a value in double
		            // quotes or in parentheses that starts right after that word.
		            Regex r1 = new Regex(@"\b\w+");
		            Regex r2 = new Regex(@"([""][^""]*[""])");
		            Regex r3 = new Regex(@"([(][^)]*[)])");
		            Match match = r1.Match(optionsStr);
		            // Each pass writes everything from the start of the remaining text to the end
		            // of one directive, then removes it. E.g. for ilgen(sub) COPYPATH"C:\cpy", the
		            // first pass ends at 10 after matching (sub), and the second finds COPYPATH at
		            // 1 with index 9 and the value ending at 17.
		            while (match.Success)
		            {
			            // the directive delimiter
			            int index = match.Index+match.Length;
			            // length marks the end of the directive: the word alone, unless a quoted
			            // or parenthesised value follows at once.
			            int length = index;
			            if (optionsStr.Length > length)
			            {
				            // look for directive value
				            string delimStr = optionsStr.Substring(index, 1);
				            if (delimStr == OPENQUOTE)
				            {
					            Match matchValue = r2.Match(optionsStr, index);
					            if (matchValue.Success)
					            {
						            length = matchValue.Index+matchValue.Length;
					            }
				            }
				            else if (delimStr=="(")
				            {
					            Match matchValue = r3.Match(optionsStr, index);
					            if (matchValue.Success)
					            {
						            length = matchValue.Index+matchValue.Length;
					            }
				            }
			            }
			            // COPYPATH is matched ignoring case, and its value is taken without its
			            // first and last characters. In the trace above, 17 minus 9 minus 2 gives
			            // 6 characters from offset 10, C:\cpy. A COPYPATH with no value gives -2
			            // and is dropped.
			            if (match.Value.Equals(COPYPATH, StringComparison.CurrentCultureIgnoreCase))
			            {
				            int valueLength = length-index-2;
				            if (valueLength > 0 )
				            {
					            copypath = optionsStr.Substring(index+1, valueLength);
				            }
			            }
			            else
			            {
				            // Any spaces before the directive are written with it.
				            directivesFile.WriteLine(optionsStr.Substring(0, length));
			            }

			            // Removing the consumed text makes r1 resume after the value, so words
			            // inside a value are not read as directives.
			            optionsStr = optionsStr.Remove(0, length);
			            match = r1.Match(optionsStr);
		            }
	            }
	            // copypath
	            string cobcpy = string.Empty;
	            // The search path starts from the first source's directory and the COBCPY
	            // variable, through BuildCobcpy.
	            if (sourcefileArray!=null &&
	                sourcefileArray.Length!=0)
	            {
		            cobcpy = BuildCobcpy(sourcefileArray[0]);
	            }
	            if (!string.IsNullOrEmpty(copypath))
	            {
		            // A COPYPATH taken from CompilerOptions is placed ahead of the built path.
		            cobcpy = copypath + ";" + cobcpy;
	            }
	            StringBuilder copypathdirective = new StringBuilder();
	            copypathdirective.Append(COPYPATH);
	            copypathdirective.Append("(");
	            // need to wrap it in quotes if it has more than one path or contains spaces and not already quoted
	            if (cobcpy.Contains(";"))
	            {
		            // Several paths go through BuildCopyPathDirective, which quotes only the
		            // entries that contain spaces.
		            copypathdirective.Append(BuildCopyPathDirective(cobcpy));
	            }
	            else
	            {
		            // A single path is quoted whole after any quotes it already had are removed.
		            copypathdirective.Append(OPENQUOTE);
		            copypathdirective.Append(RemoveQuotes(cobcpy));
		            copypathdirective.Append(CLOSEQUOTE);
	            }
	            copypathdirective.Append(")");
	            // A directive longer than 254 characters is not written. The path goes into this
	            // process's COBCPY variable instead, which Compile puts back once cobol.exe has
	            // started.
	            if (copypathdirective.Length > 254)
	            {
		            // use environment variable instead
		            System.Environment.SetEnvironmentVariable(COBCPY, cobcpy);
	            }
	            else
	            {
		            directivesFile.WriteLine(copypathdirective.ToString());
	            }

	            string assemblyName = string.Empty;
	            string fileExt = null;

	            // IndexOf here is case-sensitive, so only the lowercase keyword takes this branch.
	            // That directive was already written by the loop above, so its value is only read
	            // back to name the result.
	            if(options.CompilerOptions != null && options.CompilerOptions.IndexOf(ILASSEMBLY) >= 0) {
		            int index = options.CompilerOptions.IndexOf(ILASSEMBLY);
		            // The character after the 10-letter keyword is the delimiter. E.g. from
		            // ilassembly(MyLib) anim it is '(', and the text from offset 11 is cut at ')'
		            // to give MyLib.
		            char delimiter = options.CompilerOptions[index+10];
		            assemblyName = options.CompilerOptions.Substring(index+11);
		            // An empty array makes TrimStart remove white space.
		            assemblyName = assemblyName.TrimStart(new char[0]); // trim whitespace
		            if (delimiter == '(')
			            index = assemblyName.IndexOf(")");
		            else
			            index = assemblyName.IndexOf("\"");
		            assemblyName = assemblyName.Substring(0, index);
	            }
	            else {
		            // Otherwise the name comes from OutputAssembly, or from the first source when
		            // that is null, and an ilassembly directive is written for it.
		            if (options.OutputAssembly != null) {
			            assemblyName = Path.GetFileNameWithoutExtension(options.OutputAssembly);
		            }
		            else {
			            assemblyName = Path.GetFileNameWithoutExtension(sourcefileArray[0]);
		            }

		            StringBuilder ilassembly = new StringBuilder();
		            ilassembly.Append(ILASSEMBLY);
		            ilassembly.Append(OPENQUOTE);
		            ilassembly.Append(RemoveQuotes(assemblyName));
		            ilassembly.Append(CLOSEQUOTE);
		            directivesFile.WriteLine(ilassembly.ToString());
	            }

	            // iloutput
	            string outputDir = string.Empty;
	            // Without iloutput, the directory comes from OutputAssembly or the first source.
	            // When empty, it falls back to the source's directory and then the current
	            // directory; e.g. OutputAssembly App.dll has an empty directory name, so the
	            // source's directory is used.
	            if (options.CompilerOptions == null || options.CompilerOptions.IndexOf(ILOUTPUT) < 0)
	            {
		            if (options.OutputAssembly != null) {
			            outputDir = Path.GetDirectoryName(options.OutputAssembly);
		            }
		            else {
			            outputDir = Path.GetDirectoryName(sourcefileArray[0]);
		            }

		            if (outputDir.Length < 1)
		            {
			            outputDir = Path.GetDirectoryName(sourcefileArray[0]);
			            if (outputDir.Length < 1)
			            {
				            outputDir = Directory.GetCurrentDirectory();
			            }
		            }
		            StringBuilder iloutput = new StringBuilder();
		            iloutput.Append(ILOUTPUT);
		            iloutput.Append(OPENQUOTE);
		            iloutput.Append(RemoveQuotes(outputDir));
		            iloutput.Append(CLOSEQUOTE);
		            directivesFile.WriteLine(iloutput.ToString());
	            }
	            else
	            {
		            // As with ilassembly, the value is read at offsets 8 and 9 from the directive
		            // the loop already wrote, and it is not written again.
		            int index = options.CompilerOptions.IndexOf(ILOUTPUT);
		            char delimiter = options.CompilerOptions[index+8];
		            outputDir = options.CompilerOptions.Substring(index+9);
		            outputDir = outputDir.TrimStart(new char[0]); // trim whitespace
		            if (delimiter == '(')
			            index = outputDir.IndexOf(")");
		            else
			            index = outputDir.IndexOf("\"");
		            outputDir = outputDir.Substring(0, index);
	            }

	            // GenerateExecutable chooses both the directive and the extension of the returned
	            // path: ilgen with .exe, ilgen(sub) with .dll.
	            if (options.GenerateExecutable) {
		            directivesFile.WriteLine(ILGENEXE);
		            fileExt = ".exe";
	            } else {
		            directivesFile.WriteLine(ILGENDLL);
		            fileExt = ".dll";
	            }
	            // Win32Resource is quoted as given, without RemoveQuotes.
	            if (!string.IsNullOrEmpty(options.Win32Resource)) {
		            directivesFile.WriteLine(String.Format(CultureInfo.InvariantCulture,
		                                                   "ILNATIVERESOURCE{0}{1}{0}",
		                                                   OPENQUOTE, options.Win32Resource));
	            }

	            directivesFile.WriteLine(NOERRQ);
	            directivesFile.WriteLine(NOQUERY);
	            directivesFile.WriteLine(VISUALSTUDIO);
	            directivesFile.WriteLine(PRESERVECASE);
	            // Closing must come before the access rule is set and before cobol.exe reads the
	            // file.
	            directivesFile.Close();
	            g_logger.LogDebug("Directives File Closed");
	            // Read access is granted to Everyone so the external compiler process can read
	            // the file. Failure here is only logged.
	            SetFileAccessToEveryone(directivesFilename);

	            // E.g. output directory C:\out, assembly name App and GenerateExecutable give
	            // C:\out\App.exe. Compile uses this path only if the file exists after the run.
	            string resultAssembly =
		            Path.Combine(RemoveQuotes(outputDir), RemoveQuotes(assemblyName)) + fileExt;
	            return resultAssembly;
            }
            catch (Exception ex)
            {
	            // Failures end here, including the FileNotFoundException that
	            // SetFileAccessToEveryone throws for a missing file.
	            g_logger.LogDebug("COBOLCompiler exception: " + ex.Message);
	            return null;
            }
        }

        /// <summary>
        /// Adds a rule allowing Read for the world SID, by its translated account name, to the
        /// file's ACL. A missing file throws before the try, while later failures are only logged.
        /// </summary>
        static void SetFileAccessToEveryone(string filename)
        {
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException(filename);
            }

            try
            {
                // Create a secure identifier for "Everyone"
                SecurityIdentifier everyoneSid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                NTAccount everyoneAccount =
                    everyoneSid.Translate(typeof (NTAccount)) as NTAccount;
                // A null account leaves the ACL unchanged and logs an error.
                if (everyoneAccount == null)
                {
                    g_logger.LogError("Unable to find 'Everyone' account, so we cannot set the permissions on '{0}' file", filename);
                    return;
                }
                string identifier = everyoneAccount.ToString();
                // The rule is added to the ACL the file already has, so existing entries stay.
                var security = File.GetAccessControl(filename);
                security.AddAccessRule(
                    new FileSystemAccessRule(
                        identifier, FileSystemRights.Read, AccessControlType.Allow));
                File.SetAccessControl(filename, security);
                g_logger.LogDebug("Set file permissions on '{0}' to 'Everyone'", filename);
            }
            catch (Exception ex)
            {
                g_logger.LogDebug(ex, "Unable to set file permissions on '{0}' to 'Everyone'", filename);
            }
        }

        /// <summary>
        /// Strips every double quote anywhere in the string, not only at the ends; e.g. "C:\My Dir"
        /// with its quotes becomes C:\My Dir. Null throws.
        /// </summary>
        public static string RemoveQuotes(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            return name.Replace("\"", "");
        }
        /// <summary>
        /// Compile accepts an array of sourcefiles and the freecobol directive generator combines them into one assembly.
        /// </summary>

        static CompilerResults Compile(CompilerParameters options, string[] sourcefileArray)
        {
            // A null or empty list returns null without running anything. When CODEDOM_TEST is
            // set, each source is copied first.
            if (sourcefileArray == null ||
                sourcefileArray.Length == 0)	return null;
            foreach (var source in sourcefileArray)
            {
                 StoreFileForTesting(source);
            }

            // Allocate a temp file name for the compiler directives
            TempFileCollection directivesfile = new TempFileCollection();
            // This path goes on the command line. A path containing a space is replaced by a
            // random name in %WINDIR%\TEMP, registered so that Delete at the end removes it; if
            // that folder also has a space, the first name is kept.
            string directivesfilename = directivesfile.AddExtension("dir", false);
            if (directivesfilename.Contains(" "))
            {
                var tempArea = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), "TEMP");
                if (tempArea.Contains(" "))
                {
                    // This looks bad because the secondary didn't work either
                    g_logger.LogWarn("Directives Filename contains a space ({0}) and secondary tempArea too ({1})", directivesfilename, tempArea);
                }
                else
                {
                    // use %windir%\TEMP instead
                    directivesfilename = Path.Combine(tempArea, System.IO.Path.GetRandomFileName());
                    directivesfile.AddFile(directivesfilename, false);
                    g_logger.LogDebug("New directives file is {0}", directivesfilename);
                }
            }
            // Saved before GenerateDirectivesFile may overwrite COBCPY for a long search path, and
            // put back after the process starts.
            var originalCopyPath = Environment.GetEnvironmentVariable(COBCPY);
            string resultAssembly = GenerateDirectivesFile(directivesfilename, options, sourcefileArray);

            // A generation failure that left no file becomes a FileNotFoundException with a
            // message from g_RM.
            if (!(File.Exists(directivesfilename)))
            {
            	throw new FileNotFoundException(g_RM.GetString("DIRECTIVES_NOT_FOUND"));
            }
            // to just parse sourcefile we need cobol sourcefile and the sourcefile directive
            StringBuilder cobol = new StringBuilder();
            // The first source is the only one named on the command line; the others come from
            // ilsource directives.
            cobol.Append(FileUtil.EnquoteFileName(sourcefileArray[0], false));

            // A path holding '(' would end a dir(...) value early, so it is written as dir"path"
            // instead. Both forms end with ';'.
            if(directivesfilename.Contains("(")) {
	            cobol.Append(" dir\"");
	            cobol.Append(directivesfilename);
	            cobol.Append("\";");
            }
            else {
	            cobol.Append(" dir(");
	            cobol.Append(FileUtil.EnquoteFileName(directivesfilename, false));
	            cobol.Append(");");
            }

            string cobolargs = cobol.ToString();

            string COBOL_BIN_DIR = RemoveQuotes(CheckerFactory.GetNetExpressBin());
            g_logger.LogInfo("Compiling with {0}", cobolargs);

            StoreFileForTesting(directivesfilename);

	        // Both output streams are redirected and no window is created. UseShellExecute must be
	        // false for the redirection and for EnvironmentVariables to apply.
	        ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(COBOL_BIN_DIR, COBOL_EXE), cobolargs);
	        psi.CreateNoWindow = true;
	        psi.UseShellExecute = false;
	        psi.RedirectStandardError = true;
	        psi.RedirectStandardOutput = true;

            // check for spaces in TMP environment variable and use %WINDIR%\TEMP if it does (cobol will not compile properly with a space in there)
	        string tmpVar = psi.EnvironmentVariables["TMP"];
	        // Reading EnvironmentVariables copies this process's environment, including any COBCPY
	        // that GenerateDirectivesFile set. A TMP containing a space is replaced in that copy
	        // only.
	        if (tmpVar != null && tmpVar.Contains(" ") )
            {
                string newtemp = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), "TEMP");
                psi.EnvironmentVariables["TMP"] =  newtemp;
                g_logger.LogInfo("TMP directory for compile set to {0} due to {1} containing one or more spaces.", newtemp, tmpVar);
            }

            Process process = Process.Start(psi);

	        StreamReader stdout = process.StandardOutput; // output from checker
	        // The child's environment is fixed once it starts, so restoring is possible here. A
	        // null saved value removes the variable.
	        Environment.SetEnvironmentVariable(COBCPY,originalCopyPath);

	        // This empty collection is passed to CompilerResults and deleted before returning.
	        TempFileCollection tempResult = new TempFileCollection();
	        CompilerResults results = new CompilerResults(tempResult);

            string checkererror;
            // Standard output is read to its end before ExitCode is used. A line is an error or a warning by its " : error "
            // or " : warning " marker, and every line is also kept in Output.
            while ((checkererror = stdout.ReadLine()) != null)
            {
	            // Error lines are parsed by GenerateCompilerError, and a line holding both markers
	            // counts as an error.
	            if (checkererror.IndexOf(ERRORMESSAGE) > -1)
	            {
		            CompilerError error = GenerateCompilerError(checkererror);
		            results.Errors.Add(error);
	            }
	            else if (checkererror.IndexOf(WARNINGMESSAGE) > -1)
	            {
		            // Warnings are parsed with the longer marker length. IsWarning stays false
		            // when TreatWarningsAsErrors is set, so the warning counts as an error.
		            CompilerError warning = GenerateCompilerError(checkererror, true);
		            if (!options.TreatWarningsAsErrors)
		            {
		                warning.IsWarning = true;
		            }
		            results.Errors.Add(warning);
	            }
	            // Every line, whether classified or not, is also appended to Output in order.
	            results.Output.Add(checkererror);
            }
            // The end of its output does not mean the compiler has exited; ExitCode needs that.
            process.WaitForExit();

            // NativeCompilerReturnValue should be 0 for success and 0 is returned by the compiler
            // if only warnings are encountered, so accept that as an OK return value.
            if (!options.TreatWarningsAsErrors)
            {
                // E.g. exit code 4 with TreatWarningsAsErrors false gives 0, so the assembly is
                // still loaded or recorded. With that option set, 4 is kept and marks failure.
                if (process.ExitCode == 4)  // warnings only
                {
                    results.NativeCompilerReturnValue = 0;
                }
                else
                {
                    results.NativeCompilerReturnValue = process.ExitCode;
                }
            }
            else
            {
                results.NativeCompilerReturnValue = process.ExitCode;
            }

            // if compiler return value indicates failure but no errors were detected
            if (results.NativeCompilerReturnValue != 0)
            {
	            // Standard error is read only after a failing exit, and its text becomes one error
	            // whose number is the exit code.
	            StreamReader stderr = process.StandardError;
	            if (stderr != null)
	            {
		            checkererror = stderr.ReadToEnd();
		            if (!string.IsNullOrEmpty(checkererror))
		            {
		                CompilerError error= new CompilerError();
			            error.ErrorText = checkererror;
			            error.ErrorNumber = process.ExitCode.ToString(CultureInfo.InvariantCulture);
			            results.Errors.Add(error);
		            }
	            }
            }

            // A nonzero return value always leaves at least one entry in Errors.
            if (results.NativeCompilerReturnValue != 0 &&
	            results.Errors.Count < 1 )
            {
	            // add generic compiler error
	            CompilerError error = new CompilerError();
	            error.ErrorText = CHECKFAILED;
	            error.ErrorNumber = process.ExitCode.ToString(CultureInfo.InvariantCulture);
	            results.Errors.Add(error);
            }

            // Both outcomes need a zero return value and an existing file, so a null path from
            // GenerateDirectivesFile sets neither. GenerateInMemory chooses between loading into
            // CompiledAssembly and only setting PathToAssembly.
            if(options.GenerateInMemory && results.NativeCompilerReturnValue == 0 && File.Exists(resultAssembly))
            {
	            results.CompiledAssembly = Assembly.LoadFrom(resultAssembly);
            }
            if(!options.GenerateInMemory && results.NativeCompilerReturnValue == 0 && File.Exists(resultAssembly))
            {
	            results.PathToAssembly = resultAssembly;
            }

            // Only the directives file is removed here; the source files belong to the callers'
            // collections.
            tempResult.Delete();
            directivesfile.Delete();
            return results;
        }
        /// <summary>
        /// Wraps a single file in a one-element array for the array overload.
        /// </summary>
        static CompilerResults Compile(CompilerParameters options, string source)
        {
            string[] sourcefileArray = new string[1];
            sourcefileArray[0] = source;
            return Compile(options, sourcefileArray);
        }
        private static CompilerError GenerateCompilerError(string checkererror, bool isWarning)
        {
            int length = 10;
            if (isWarning)
            {
                length = 12;
            }

            CompilerError error = new CompilerError();

            // Matches the first parenthesised pair holding one comma and no nested parentheses. A
            // line without such a pair keeps its whole text as ErrorText, with no file or
            // position.
            Regex r1 = new Regex(@"[(][^(,)]*[,][^(,)]*[)]");
            Match match = r1.Match(checkererror);
            if (!match.Success)
            {
                error.ErrorText = checkererror;
                return error;
            }

            // Everything before the pair, spaces included, becomes the file name.
            error.FileName = checkererror.Substring(0, match.Index);
            checkererror = checkererror.Remove(0, match.Index+1);
            int index = checkererror.IndexOf(",");
            error.Line = Convert.ToInt32(checkererror.Substring(0, index), CultureInfo.InvariantCulture);
            checkererror = checkererror.Remove(0, index+1);
            index = checkererror.IndexOf(")");
            error.Column = Convert.ToInt32(checkererror.Substring(0, index), CultureInfo.InvariantCulture);
            checkererror = checkererror.Remove(0, index+length);
            index = checkererror.IndexOf(" ");
            error.ErrorNumber = checkererror.Substring(0, index);
            // When nothing follows the code, the remainder, code included, is kept as ErrorText.
            if (checkererror.Length > index + 3 ) {
                checkererror = checkererror.Remove(0, index + 3);
            }
            error.ErrorText = checkererror;
            return error;
        }
        private static CompilerError GenerateCompilerError(string checkererror)
        {
            return(GenerateCompilerError(checkererror, false));
        }

        /// <summary>
        /// Writes each '\n'-separated piece as a line ending in the writer's terminator, encoded
        /// with Encoding.Default. E.g. A\nB gives lines A and B, and A\n gives A and an empty line.
        /// </summary>
        private static void CreateSourceFileFromStream(string sourceFilename, string sourcestream) {
            // Create the sourcefile
            FileStream fileStream = new FileStream(sourceFilename, FileMode.CreateNew);
            StreamWriter cobolsource = new StreamWriter(fileStream, Encoding.Default);
            bool fin = false;

            while (!fin)
            {
                int eol = sourcestream.IndexOf('\n');
                if (eol > -1)
                {
                    cobolsource.WriteLine(sourcestream.Substring(0, eol));
                    sourcestream = sourcestream.Remove(0, eol + 1);
                }
                else
                {
                    cobolsource.WriteLine(sourcestream);
                    fin = true;
                }
            }
            cobolsource.Close();
        }

        /// <summary>
        /// Build a %COBCPY% string using the COBCPY environment variable (order of importance?)
        /// project directory
        /// </summary>
        /// <returns></returns>
        private static string BuildCobcpy(string sourceFilename)
        {
            // The source's directory goes first, then the COBCPY variable; e.g. C:\proj with
            // COBCPY C:\copy gives C:\proj;C:\copy.
            string directory = Path.GetDirectoryName(sourceFilename);
            string cobcpy = AddPathToCobCpy(directory, Environment.GetEnvironmentVariable(COBCPY));
            // Replace removes only the casing that was found, so the loop searches again until no
            // spelling of %COBCPY% remains.
            int index = cobcpy.IndexOf(COBCPYENVVAR, 0, StringComparison.InvariantCultureIgnoreCase);
            while (index != -1)
            {
                string originalValue = cobcpy.Substring(index, COBCPYENVVAR.Length);
                cobcpy = cobcpy.Replace(originalValue, string.Empty);
                index = cobcpy.IndexOf(COBCPYENVVAR, 0, StringComparison.InvariantCultureIgnoreCase);
            }
            return RemoveQuotes(cobcpy);
        }

        /// <summary>
        /// Concatenate 2 paths separated with ';' based on whether or not there is already content (if there is not, it is pointless adding a ';')
        /// </summary>
        private static string AddPathToCobCpy(string cobcpy, string path)
        {
            // trim leading and trailing whitespace
            if (path != null) {
	            path = path.Trim();
            }
            if (cobcpy != null) {
	            cobcpy = cobcpy.Trim();
            }

            // The first parameter receives the directory here. When the second is null, the first
            // is returned trimmed.
            if (cobcpy == null) {
	            return path.Length == 0 ? null : path;
            }
            if (path == null) {
	            return cobcpy;
            }

            // A ';' is added only when missing, so C:\a; joined with C:\b gives C:\a;C:\b.
            if (!cobcpy.EndsWith(";"))
	            cobcpy += ";";
            return cobcpy + path;
        }


        private static void StoreFileForTesting(string path)
        {
            // Does nothing unless CODEDOM_TEST is set. Then the file is copied to the name
            // FileUtil.GetNextFileNameInSequence returns, and File.Copy throws if that name
            // already exists.
            string testFileName = System.Environment.GetEnvironmentVariable("CODEDOM_TEST");
            if (testFileName != null)
            {
                string tempLastFile = FileUtil.GetNextFileNameInSequence(testFileName, "codedom", Path.GetExtension(path));
                File.Copy(path, tempLastFile);
                g_logger.LogDebug("Copying {0}->{1}", path, tempLastFile);
            }
        }

        /// <summary>
        /// Splits on ';', drops blank entries and trims the rest, quoting an entry that has a space
        /// but no quote; every kept entry is followed by ';'. E.g. C:\a; C:\My Copy gives
        /// C:\a;"C:\My Copy";. Null gives an empty string.
        /// </summary>
        public static string BuildCopyPathDirective(string copypaths)
        {
            char[] delimiter = { ';' };
            StringBuilder result = new StringBuilder();
            if ( copypaths != null )
            {
                string[] paths = copypaths.Split(delimiter);
                foreach ( string path in paths )
                {
                    if (!String.IsNullOrEmpty(path.Trim())) {
                        if (path.Trim().Contains(" ") && !path.Contains("\""))
                        {
                            result.Append("\"" + path.Trim() + "\"");
                        }
                        else
                        {
                            result.Append(path.Trim());
                        }
                        result.Append(delimiter);
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Looks up the CodeDomMessages resources in the assembly that contains COBOLGenerator;
        /// Compile reads DIRECTIVES_NOT_FOUND from it.
        /// </summary>
        static System.Resources.ResourceManager g_RM = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(COBOLGenerator).Assembly);
    }
}
