namespace QuabeVex.COBOL.RuntimeServices
{
	using System;
	
	/// <summary>
	/// The CharsetAttribute this allows the specialcharacter set to be assigned
	/// to a program with CS compiler directive<br/>
	/// The information is stored in AssemblyMetadata within the compiled assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	public sealed class CharsetAttribute: QuabeVex.COBOL.Info.CharsetAttribute {
		
		/// <summary>
		/// Constructor with character set name
		/// </summary>
		public CharsetAttribute(string charset) : base(charset) {
		}
	}
}
