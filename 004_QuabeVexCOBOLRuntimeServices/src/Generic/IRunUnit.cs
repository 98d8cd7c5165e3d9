using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.RuntimeServices.Generic
{
	/// <summary>
	/// Provides the Run Unit for a COBOL application.
	/// This is the main way to use object oriented code (including Managed COBOL and interoperability). 
	/// It exposes methods you may call, e.g. Call, Cancel and so forth. All documentation and methods calls are language neutral,
    /// in other languages such as COBOL method names are folded to upper case.
	/// </summary>
	/// <typeparam name="ProgramOrClass">
	/// Program is one with Program-Type, can also be .NET instance wrapping COBOL program. Class is one oject oriented (CLASS-ID)
	/// </typeparam>
	/// <example>
	/// <code>
	/// using (IRunUnit&lt;HelloWorld&gt; runUnit = RunUnitFactory.Create&lt;HelloWorld&gt;()){
	///		HelloWorld helloWorld = runUnit.Get();
	///		helloWorld.Main();
	/// }
	/// </code>
	/// </example>
    /// <example>
    /// The following code does the same as the above, but in COBOL language syntax:
    /// <code>
    /// 
    /// working-storage section.
    /// 01 RuntimeServices       object reference class-RunUnit.
    /// 01 runUnit               object reference interface-IRunUnit.
    /// 01 HelloWorld            object reference type "helloworld".
    /// procedure division.
    /// invoke class "RunUnit" "Create" returning RuntimeServices
    /// invoke RuntimeServices "Get" using "helloworld" returning runUnit
    /// set HelloWorld to   runUnit::"Get"()
    /// invoke HelloWorld "Main"
    /// invoke runUnit "Dispose"
	/// 
    /// 
    /// </code>
    ///  The type parameter on the .NET interface is specified in COBOL as a string, which is the PROGRAM-ID of the wrapping program.
    /// This can be the PROGRAM-ID of a native COBOL program exposed for interoperability.
    /// </example>
	[CLSCompliant(false)]
	public interface IRunUnit<ProgramOrClass> : IRunUnit, IDisposable where ProgramOrClass : IObjectControl
	{		

		/// <summary>
		/// Returns the IObjectControl object for the Program type
        /// Entry point IObjectControlImplementation will be called to create instance, this instance will be marked as global
		/// </summary>
		ProgramOrClass Get();

		/// <summary>
		/// Returns ANOTHER IObjectControl object for the specified type. We use the nonames version as we need to support both
		/// programs and classes, and cobol doesn't support generic parameters by type.
		/// </summary>
		/// <param name="programType">Name of the class or program</param>
        /// <param name="create">
		/// Whether the object needs to be created
		/// </param>
		/// <returns>
		/// The IObjectControl that represents the program type
		/// </returns>
		AnotherProgramOrClass Get<AnotherProgramOrClass>(Type programType, bool create=false) where AnotherProgramOrClass : IObjectControl;

		
	}
}
