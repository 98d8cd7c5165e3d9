/*
 * Declares a COM interface, marked not visible to COM, whose methods take assembly, class, member
 * or interface names and report results through ref parameters alongside an int return.
 */
using System;
using System.Runtime.InteropServices;


/// <summary>
/// Because the interface derives from IUnknown, callers bind by vtable slot in declaration order,
/// so reordering or inserting members would break existing callers.
/// </summary>
[Guid("318E1F08-BB75-4e64-B784-164E19147404"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(false)]
public interface ITypeInfoHelper
			{
			 int initLookupAssemblies(String[] strAssemblies);
			 int isProperty(string strClass, string strProperty, ref string strDeclaringType, ref int attrFlags, ref string propType, ref int fProperty, ref int iEnumValue);
			 /// <summary>
			 /// Type, class and method names are passed by ref, so the callee may rewrite them as
			 /// well as the other outputs.
			 /// </summary>
			 int isMethod(ref int type, ref string strClass, ref string strMethod, ref string strDeclaringType, ref int attrFlags, ref string[] paramTypes, ref string methodType, bool fGetPrototype, ref int iParamCount);
			 int isClass(string strClass, string strDerivedFromClass, ref int attrFlags, ref int exattrFlags, ref string strAssemblyRef);
			 int isEnum(string strClass, ref string strType);
			 int retrieveAssemblyName(String strAssembly, ref String strName);
			 int isInterface(String strInterface, ref int attrFlags, ref int exattrFlags, ref string strAssemblyRef);
			 int retrieveAssemblyVersion(String strAssembly, ref int Build, ref int Major, ref int Minor, ref int Revision, ref String strVersion);
			 int retrieveAssemblyPublicKeyToken(String strAssembly, ref byte[] publicKey);
			 int isInGAC(String strAssembly, string strVersion, string strCulture, string strPublicKey, ref bool fTrue);
			 int isConforming(string strClass, string strConformClass);
			 float returnConstantAsSingle ();
			 double returnConstantAsDouble();
			 string returnConstantAsString();
			 /// <summary>
			 /// The value comes back through two int ref parameters rather than a single 64-bit
			 /// return.
			 /// </summary>
			 void returnConstantAsLongLong(ref int iHi, ref int iLo);
			 int returnGetSet ();
		   }
