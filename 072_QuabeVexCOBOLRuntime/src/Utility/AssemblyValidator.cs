/*
 * Decides whether an assembly file can be created in SQL Server at a given permission set, by
 * reflecting over the types of the assembly that Load reads once from the path and caches.
 * IsVerifable stops at the first field, method or constructor that uses a pointer type and reports
 * it through its out message. Check instead collects every broken rule into the caller's error
 * list, and with checkReferences adds warnings for references outside supportedReferences. For
 * Unsafe, Check reports only a failure to load. A failed load becomes a false result in
 * IsVerifable and an error entry in Check.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.Runtime.Utility
{
    /// <summary>The SQL Server permission set an assembly is created with.</summary>
    public enum AssemblyLevel
    {
        Safe,
        External,
        Unsafe
    }

    /// <summary>
    /// Checks an assembly against the rules SQL Server applies to SAFE and EXTERNAL_ACCESS
    /// assemblies: verifiable code, no writable static fields, no P/Invoke and no finalizers.
    /// UNSAFE assemblies may do all of these.
    /// </summary>
    public class AssemblyValidator
    {
        /// <summary>
        /// DeclaredOnly makes each type report only its own members, so an inherited member is
        /// judged once, in the type that declares it, and members inherited from other assemblies
        /// are not judged at all.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>The framework assemblies that SQL Server loads for SAFE and EXTERNAL_ACCESS code.</summary>
        private static readonly string[] supportedReferences = {
            "mscorlib", "System", "System.Data", "System.Xml", "System.Core", "System.Xml.Linq",
            "System.Security", "System.Transactions", "System.Configuration", "System.Data.SqlXml",
            "System.Runtime.Serialization", "System.Runtime.Remoting", "System.Web.Services",
            "System.Deployment", "Microsoft.VisualBasic", "Microsoft.VisualC", "CustomMarshalers" };

        private readonly string path;
        private Assembly assembly;

        public AssemblyValidator(string path)
        {
            this.path = path;
        }

        private Assembly Load()
        {
            // Assembly.LoadFrom runs only on the first successful call, and both checks then share
            // that assembly; when loading throws, the field stays null and the next call tries
            // again.
            if (assembly == null)
            {
                assembly = Assembly.LoadFrom(path);
            }
            return assembly;
        }

        /// <summary>
        /// Code that works with pointers (fields, parameters or results of pointer type) is not
        /// verifiable.
        /// </summary>
        public bool IsVerifable(string file, out string message)
        {
            message = null;
            try
            {
                foreach (Type t in Load().GetTypes())
                {
                    foreach (FieldInfo f in t.GetFields(All))
                    {
                        if (f.FieldType.IsPointer)
                        {
                            message = String.Format("{0}.{1} is a pointer", t.FullName, f.Name);
                            return false;
                        }
                    }
                    // Constructors come from GetConstructors, not GetMethods, so both lists are
                    // joined as MethodBase; property and event accessors are among the methods.
                    foreach (MethodBase mb in Array.ConvertAll(t.GetMethods(All), m => (MethodBase)m).Concat(t.GetConstructors(All)))
                    {
                        if ((mb is MethodInfo && ((MethodInfo)mb).ReturnType.IsPointer) || mb.GetParameters().Any(p => p.ParameterType.IsPointer))
                        {
                            message = String.Format("{0}.{1} uses pointers", t.FullName, mb.Name);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Adds an error for each rule of the level that a type breaks; checkReferences also warns
        /// of references outside the framework assemblies SQL Server loads.
        /// </summary>
        public void Check(AssemblyLevel level, bool vsIde, bool checkReferences, ArrayList errors, ArrayList warnings)
        {
            Type[] types;
            try
            {
                types = Load().GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types that failed to load are null in e.Types, and the rest are still checked,
                // so a partly loadable assembly yields rule errors rather than a single load
                // error.
                types = Array.FindAll(e.Types, t => t != null);
            }
            catch (Exception e)
            {
                errors.Add(e.Message);
                return;
            }
            if (level != AssemblyLevel.Unsafe)
            {
                foreach (Type t in types)
                {
                    foreach (FieldInfo f in t.GetFields(All))
                    {
                        // readonly (IsInitOnly) and const (IsLiteral) fields pass, as do
                        // compiler-generated ones such as static auto-property backing fields;
                        // e.g. "static int count;" is an error, "static readonly int count;" is
                        // not.
                        if (f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(CompilerGeneratedAttribute), false))
                        {
                            errors.Add(String.Format("Static field {0}.{1} is not read-only", t.FullName, f.Name));
                        }
                    }
                    foreach (MethodInfo mi in t.GetMethods(All))
                    {
                        // A P/Invoke method is reported as native code; otherwise a parameterless
                        // Finalize whose base definition is Object.Finalize is a finalizer, so a
                        // method merely named Finalize with parameters, or one hiding it with new,
                        // is not reported.
                        if ((mi.Attributes & MethodAttributes.PinvokeImpl) != 0)
                        {
                            errors.Add(String.Format("Method {0}.{1} calls native code (P/Invoke)", t.FullName, mi.Name));
                        }
                        else if (mi.Name == "Finalize" && mi.GetParameters().Length == 0 && mi.GetBaseDefinition().DeclaringType == typeof(object) && t != typeof(object))
                        {
                            errors.Add(String.Format("Type {0} has a finalizer", t.FullName));
                        }
                    }
                }
            }
            if (checkReferences && level != AssemblyLevel.Unsafe)
            {
                foreach (AssemblyName reference in Load().GetReferencedAssemblies())
                {
                    // The match compares the simple name only, case-sensitively, with no version
                    // or public key; e.g. a reference to System.Drawing is warned about,
                    // System.Data is not.
                    if (Array.IndexOf(supportedReferences, reference.Name) < 0)
                    {
                        warnings.Add(String.Format("Referenced assembly {0} must be installed in the database first", reference.Name));
                    }
                }
            }
        }
    }
}
