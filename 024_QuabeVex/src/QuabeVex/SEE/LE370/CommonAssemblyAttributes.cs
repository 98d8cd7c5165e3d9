/*
 * A static constructor registers this type with the runtime Control the first time the class is
 * used.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.SEE.LE370 {
	[SettingsAttribute(0, 1028, 0)]
	[CharsetAttribute("ASCII")]
	public class CommonAssemblyAttributes {
		static CommonAssemblyAttributes() {
			Control.Init(typeof(CommonAssemblyAttributes).TypeHandle);
		}
	}
}
