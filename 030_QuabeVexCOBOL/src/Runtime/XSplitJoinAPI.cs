/*
 * Splits a file name into directory, base name and extension, and joins such parts back into one
 * name, using System.IO.Path for the work and FilenamePart.StoreFilename to write each result into
 * the caller's field. Splitting keeps a trailing separator on the directory and drops the
 * extension's dot; joining adds the dot back.
 */
namespace QuabeVex.COBOL.Runtime {
using System;
using System.IO;
	using QuabeVex.COBOL.Info;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL.Runtime.Common;

#pragma warning disable 1591 // missing XML comment for publicly visible type or member

	/// <summary>This class exports functions relating to the x'8C'
	/// and x'8D' APIs, which are otherwise known as CBL_SPLIT_FILENAME
	/// and CBL_JOIN_FILENAME.</summary>
	[CLSCompliant(false)]
	[Callable]
	public class XSplitJoinAPI {
		/// <summary>This function supports C$X8C</summary>
		[Callable]
		[Obsolete("Use CBL_SPLIT_FILENAME")]
		public static void CBL_X8C(
			Reference fullname,
			Reference path,
			Reference name,
			Reference ext
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			string wholePath, justName, suffix;
			Filename file = new Filename(fullname, runUnit);
			try {
				wholePath = System.IO.Path.GetDirectoryName(file.Name);
				// A non-empty directory gets a trailing separator unless it already ends in a
				// separator or volume separator, so path plus name rebuilds the original; e.g. on
				// Unix "dir/a.txt" gives "dir/", "a" and "txt".
				if (wholePath.Length > 0 && !(
				    wholePath.EndsWith("" + System.IO.Path.DirectorySeparatorChar)
				    || wholePath.EndsWith("" + System.IO.Path.AltDirectorySeparatorChar)
				    || wholePath.EndsWith("" + System.IO.Path.VolumeSeparatorChar)
				)) {
					wholePath += System.IO.Path.DirectorySeparatorChar;
				}
				justName = System.IO.Path.GetFileNameWithoutExtension(file.Name);
				suffix = System.IO.Path.GetExtension(file.Name);
				if (suffix.Length > 0 && suffix[0] == '.') {
					suffix = suffix.Substring(1);
				}
				// A name with no directory whose base part is empty or "." (as for "..") is stored
				// whole as the directory, with an empty name.
				if (file.Name.Length > 0 && wholePath.Length == 0 && (
				    justName.Length == 0
				    || justName.Equals(".")
				)) {
					wholePath = file.Name;
					justName = "";
				}
				FilenamePart.StoreFilename(wholePath, path, 0, -1,
				  RuntimePlatform.IsWindows, false, runUnit);
				FilenamePart.StoreFilename(justName, name, 0, -1,
				  RuntimePlatform.IsWindows, false, runUnit);
				FilenamePart.StoreFilename(suffix, ext, 0, -1,
				  RuntimePlatform.IsWindows, false, runUnit);
			} catch (Exception) {
				path[0] = (byte)' ';
				name[0] = (byte)' ';
				ext[0] = (byte)' ';
				// store spaces and hope for the best
			}
		}

		/// <summary>This function supports C$X8D</summary>
		[Callable]
		[Obsolete("Use CBL_JOIN_FILENAME")]
		public static void CBL_X8D(
			Reference fullname,
			Reference path,
			Reference root,
			Reference ext
		) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			FilenamePart fnpath = new FilenamePart(path, runUnit);
			FilenamePart fnroot = new FilenamePart(root, runUnit);
			FilenamePart fnext = new FilenamePart(ext, runUnit);
			string fullpath;

			try {
				// The placeholder ".ext" makes ChangeExtension replace it rather than any dot in
				// the root; e.g. on Unix path "dir", root "a.b", ext "txt" gives "dir/a.b.txt".
				if (fnext.Length > 0) {
					fullpath = System.IO.Path.ChangeExtension(
					             System.IO.Path.Combine(fnpath.Name,
					                fnroot.Name + ".ext"), fnext.Name);
				} else {
					fullpath = System.IO.Path.Combine(
					             fnpath.Name, fnroot.Name);
				}
			} catch (System.ArgumentException) {
				// invalid filename
				fullpath = "";
			}

			// An invalid name leaves fullpath empty, and that empty name is still stored.
			FilenamePart.StoreFilename(fullpath, fullname, 0, -1,
				false, false, runUnit);
		}
	}
}
