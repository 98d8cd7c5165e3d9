/*
 * Splits a list of base-type references into one class to inherit and a set of interfaces. A
 * reference counts as an interface if its runtime type resolves and is an interface, or if its
 * name has an entry in a string resource table. That table is chosen at type initialization
 * according to the runtime version. Classification fails only when the list is empty or every
 * reference is an interface.
 */
using System;
using System.CodeDom;
using System.Reflection;
using System.Resources;
using QuabeVex.COBOL.ReservedWord;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom
{
	internal class ClassifyClasses
	{
		private static QuabeVex.COBOL.Logger.ILogger g_logger = QuabeVex.COBOL.Logger.LogFactory.GetLogger("MF.IDE.CodeDom.ClassifyClasses");
		private static readonly ResourceManager rman;

		static ClassifyClasses()
		{
			rman = null;

            string iv4 = null;
            string iv2 = null;

            Assembly utilAssembly = Assembly.GetExecutingAssembly();
            // The v4 table is used when the assembly's image runtime version begins with v4;
            // otherwise the v2 table is used.
            bool v4 = utilAssembly.ImageRuntimeVersion.StartsWith("v4");

            foreach (string name in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                if (name.Contains("Resources_Iv2"))
                {
                    // Strips the .resources suffix to get the base name that ResourceManager
                    // expects. If no matching resource exists, the base name stays null and the
                    // ResourceManager constructor throws.
                    iv2 = name.Remove(name.IndexOf(".resources"));
                }
                if (name.Contains("Resources_Iv4"))
                {
                    iv4 = name.Remove(name.IndexOf(".resources"));
                }
            }
            rman = new ResourceManager(v4 ? iv4 : iv2, utilAssembly);
        }

        public static bool ClasifyClasses(CodeTypeReferenceCollection namesOfClasses, out CodeTypeReference inheritableClass, out CodeTypeReferenceCollection interfaceClasses)
		{
			inheritableClass = null;
			interfaceClasses = null;
			if (namesOfClasses.Count == 0)
			{
				return false;
			}
			CodeTypeReferenceCollection codeTypeReferenceCollection = new CodeTypeReferenceCollection();
			CodeTypeReferenceCollection codeTypeReferenceCollection2 = new CodeTypeReferenceCollection(namesOfClasses);
			foreach (CodeTypeReference item in namesOfClasses)
			{
				if (!IsKnownInterface(item.BaseType))
				{
					codeTypeReferenceCollection.Add(item);
					codeTypeReferenceCollection2.Remove(item);
				}
			}
			if (codeTypeReferenceCollection.Count == 1)
			{
				inheritableClass = codeTypeReferenceCollection[0];
				interfaceClasses = codeTypeReferenceCollection2;
				return true;
			}
			if (codeTypeReferenceCollection.Count > 0)
			{
				// The first non-interface in list order becomes the base class, and later
				// non-interfaces are appended to the interface list. For example, [IFoo, Bar, Baz]
				// with only IFoo known gives Bar as the base and [IFoo, Baz] as the interfaces.
				inheritableClass = codeTypeReferenceCollection[0];
				codeTypeReferenceCollection.Remove(inheritableClass);
				codeTypeReferenceCollection2.AddRange(codeTypeReferenceCollection);
				interfaceClasses = codeTypeReferenceCollection2;
				return true;
			}
			g_logger.LogInfo("ClasifyClasses: found {0} matches which caused a failure to classify", codeTypeReferenceCollection.Count);
			foreach (CodeTypeReference item2 in codeTypeReferenceCollection)
			{
				g_logger.LogInfo("ClasifyClasses: found extendable class : {0}", item2.BaseType);
			}
			return false;
		}

		private static bool IsKnownInterface(string className)
		{
            Type type = Type.GetType(className, false);
			if (type != null)
			{
				return type.IsInterface;
			}
			try
			{
				// Any string found for the name counts as an interface. A lookup that throws is
				// treated as not an interface.
				return rman.GetString(className) != null;
			}
			catch
			{
			}
			return false;
		}
	}
}
