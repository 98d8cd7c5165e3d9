using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Microsoft.Win32;
using QuabeVex.COBOL.Program;
using System.Linq.Expressions;


namespace QuabeVex.COBOL.RuntimeServices
{
    /// <summary>
    /// Provides the Run Unit for a COBOL application.
    /// Each RunUnit contains an intrinsic instance of this class, used for performance. 
    /// It is unlikely that you will want to use this class directly.    
    /// </summary>  
    /// <remarks>
	/// This class replaces the legacy 'Session' class.
	/// For managed code and inter-language interoperability, see the interface IRunUnit. Generic programmers may prefer to use the strongly typed
	/// IRunUnit&lt;ProgramOrClass&gt; interface.
	/// 
    /// If you are just writing COBOL, you don't need to use this class at all.
	/// 
	/// The main programmer interface to a RunUnit instance is IRunUnit
    /// </remarks>
	[CLSCompliant(false)]
	public interface IRunUnit
	{
		/// <summary>
		/// Adds a program instance to this session. This method is only useful for native code execution.
		/// </summary>
		/// <param name="program">
		/// The COBOL program to be added to the Session
		/// </param>
		void Add(object program);

		/// <summary>
		/// Calls by name to a program or class outside of this run unit using the provided parameters.
		/// For more detail, see the Call verb in the COBOL product documentation
		/// </summary>
		/// <param name="program">
		/// Name of the program to call, e.g. the PROGRAM-ID value. This can also be a 
		/// .NET assembly format xyzzy.dll(hello.c) for inter-language call.
		/// </param>
		/// <returns>
		/// The return code from the called program
		/// </returns>
		int Call(string program);
		
		/// <summary>
		/// Calls by name to a program outside of this run unit using the provided parameters.
		/// For more detail, see the Call verb in the COBOL product documentation
		/// </summary>
		/// <param name="program">
		/// Name of the program to call, e.g. the PROGRAM-ID value. This can also be a 
		/// .NET assembly format xyzzy.dll(hello.c) for inter-language call.
		/// </param>
		/// <param name="parameters">
		/// An array of all the parameters to be passed to the program
		/// </param>
		/// <returns>
		/// The return code from the called program
		/// </returns>
		int Call(string program, params object[] parameters);

		/// <summary>
		/// Calls by name to a program, but allows you to obtain all the results back: return code, by reference params later on.
		/// For more detail, see the Call verb in the COBOL product documentation
		/// </summary>
		/// <param name="program">
		/// Name of the program to call, e.g. the PROGRAM-ID value. This can also be a 
		/// .NET assembly format xyzzy.dll(hello.c) for inter-language call.
		/// </param>
		/// <param name="parameters">
		/// An array of all the parameters to be passed to the program
		/// </param>
		/// <returns>
		/// The return value of the COBOL program, after all parameters have been used. Index 0 is the return code. Index 1 and onwards are the p params
		/// </returns>
		object CallObject(string program, params object[] parameters);

		/// <summary>
		/// Cancels a COBOL program
		/// </summary>
		/// <param name="program">
		/// Program name. Can also be a 
		/// .NET assembly format xyzzy.dll(hello.c) for inter-language call.
		/// But for .NET, cancel does nothing, as .NET does not support program unloading.
		/// </param>
		void Cancel(string program);
			
		/// <summary>
		/// Set or modify the program argument string, as would be present in 'argv' in C. The trailing null would be excluded. 
		/// By default this property is NULL.
		/// </summary>
		/// <example>
		/// CommandLine = "ARG1 JANE DOE FOR PRESIDENT"
		/// </example>
		string CommandLine { set; }
		
		/// <summary>
		/// Returns the diagnostic message from an unsuccessfull internal operation (COBOL file open, call), or "" if none.
		/// </summary>
		string DiagnosticStatus { get; }

		/// <summary>
		/// Get the encoded bytes of an array of characters using the most suitable codepage
		/// For the given program. 
		/// </summary>
		/// <param name="program">
		/// The program to use as the context in which to lookup code pages. Most of the time this example would work:
		/// <code>GetBytes(this,"MyString")</code>
		/// This works for constructions like this:
		/// <code>
		/// MyClass myClass = new MyClass();
		/// myClass.GetBytes(myClass,"MyString")
		/// </code>
		/// Alternatively you can use instances of .NET programs wrapping a COBOL program, and other more exotic scenarios.
		/// </param>
		///<param name="aString">String to be represented or deocded as bytes, for example a null terminated char string.
		///</param>
		///<returns>Bytes containing the encoded rendering of the array of characters in the codepage
		///</returns>
		byte[] GetBytes(object program, string aString);

		/// <summary>
		/// Get the number of encoded bytes that would be returned by the GetBytes method
		/// The requirements on the program parameter are exactly the same as GetBytes
		///</summary>
		///<seealso cref="GetBytes"/>
		///<param name="program">
		///</param>
		///<param name="aString">
		///</param>
		///<returns></returns>
		int GetBytesCount(object program, string aString);
	
		/// <summary>
		///  Decode the bytes into an array of characters using the most suitable codepage for the given program 
		/// </summary>
		/// <param name="program">
		/// The program to use as the context in which to lookup code pages. Most of the time this example would work:
		/// <code>GetString(this,bytes)</code>				 
		/// This works for constructions like this:
		/// <code>
        /// MyClass myClass = new MyClass();
		/// myClass.GetString(myClass, bytes);
		/// </code>
		/// Alternatively you can use instances of .NET programs wrapping a COBOL program, and other more exotic scenarios.
		///</param>
		///<param name="bytes">The bytes to be decoded into the array of characters</param>
		///<returns>Array of characters containing the decoded bytes, using the code page of the given program</returns>
		string GetString(object program, byte[] bytes);

		/// <summary>
		///  Decode a range of the provided bytes into an array of characters using the most suitable codepage for the given program 
		/// </summary>
		/// <param name="program">
		/// <seealso cref="GetString(object, byte[])"/>
		///</param>
		///<param name="bytes">The bytes to be decoded into the array of characters</param>
		///<param name="index"></param>
		/// <param name="count"></param>
		///<returns>Array of characters containing the decoded bytes, using the code page of the given program</returns>
		string GetString(object program, byte[] bytes, int index, int count);

		/// <summary>
		/// The GUID of this RunUnit
		/// </summary>
		Guid GUID { get; }

		/// <summary>
		/// Numeric identifier for this Run Unit. Do not rely on this being a contiguous count
		/// from zero, nor on it being allocated in increments of 1 or any specific value,
		/// as these details might change in the future.
		/// </summary>
		long RunUnitID { get; }
		
		/// <summary>
		/// Exits current RunUnit
		/// Invoke this method to exit the RunUnit, when a STOP RUN verb is encountered or a maximum RETURN code has been acquired.
		/// </summary>
		void StopRun();

		/// <summary>
		/// Exits the RunUnit
		/// This overload allows you to end the RunUnit, sepcifying the return code as a parameter.
		/// This can be useful with multithreaded COBOL programs, or with inter language bridging.
		/// If in doubt use the parameterless StopRun method to exit and specify the return code
		/// via other means.
		/// </summary>
		/// <param name="returnCode">
		/// The code to return when the main entry point in this thread/run unit is exited
		/// </param>
		void StopRun(int returnCode);

		/// <summary>
		/// Set or modify switch settings.
		/// By default this property is NULL.
		/// </summary>
		/// <example>
		/// Switches = "C12";
		/// </example>
		string Switches { set; }

		/// <summary>
		/// Returns the IObjectControl object for the specified program type.
		/// This can be either a native COBOL project or a managed code project.
		/// </summary>
		/// <param name="programType">
		/// The program type
		/// </param>
		/// <returns>
		/// The IObjectControl that represents the program type
		/// </returns>
		/// <remarks>
		/// Entry point IObjectControlImplementation will be called to create instance, this instance of the
		/// program type will be marked as global
		/// </remarks>		
		IObjectControl GetInstance(Type programType);

		/// <summary>
		/// Returns the IObjectControl object for the specified program type.
		/// This can be either a native COBOL project or a managed code project.
		/// </summary>
		/// <param name="programType">
		/// The program type
		/// </param>
		/// <param name="create">
		/// Whether the object needs to be created
		/// </param>
		/// <returns>
		/// The IObjectControl that represents the program type
		/// </returns>
		IObjectControl GetInstance(Type programType, bool create);

		/// <summary>
		/// Returns a flag indicating whether the specified type is a COBOL program (either IL or native).
		/// </summary>
		/// <param name="programType">
		/// The program type
		/// </param>
		/// <returns>
		/// Whether the specified program type is a COBOL program
		/// </returns>
		/// <remarks>
		/// This is true for IL COBOL programs and for native COBOL program projects
		/// </remarks>
		bool IsCOBOLProgram(Type programType);

		/// <summary>
		/// Returns the value for the specified environment variable
		/// </summary>
		/// <param name="name">The name of the environment variable</param>
		/// <returns>The environment variable value</returns>
		string GetEnvironmentVariable(string name);

		/// <summary>
		/// Creates the specified environment variable, or changes the value of an existing environment variable
		/// </summary>
		/// <param name="name">The name of the environment variable</param>
		/// <param name="value">The environment variable value</param>
		void SetEnvironmentVariable(string name, string value);

		/// <summary>
		/// Sets the object associated with the specified name
		/// </summary>
		/// <param name="name">The name identifying the object</param>
		/// <param name="value">The object</param>
		void SetUserData(string name, object value);

		/// <summary>
		/// Indicates whether an object with the specified name has previously been stored using SetUserData
		/// </summary>
		/// <param name="keyname">The name identifying the object</param>
		/// <returns>True if an object if the specified name exists; otherwise false</returns>
		bool ContainsUserData(string keyname);

		/// <summary>
		/// Returns the object associated with the specifed name
		/// </summary>
		/// <param name="name">The name identifying the object</param>
		/// <returns>The object associated with the specified name</returns>
		object GetUserData(string name);

        /// <summary>
        /// Return the active state of the RunUnit
        /// </summary>
        bool Active
        {
            // The interface exposes only a getter, so callers can read the active state but cannot
            // change it through IRunUnit.
            get;
        }
	}
}
