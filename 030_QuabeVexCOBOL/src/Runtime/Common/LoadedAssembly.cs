/*
 * Wraps a loaded assembly and, when it is constructed, records which of the assembly's exported
 * public types carry the callable attribute, each paired with an objectified flag. That flag comes
 * from a settings attribute when one is present, is true if the type has only the user-callable
 * attribute, and is false if it has neither. A caller-supplied flag saying whether the assembly
 * can be unregistered is stored as well, and the one-argument constructor passes false for it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class LoadedAssembly
    {
        readonly Assembly _assembly;

        readonly List<TypeInformation> _callablePublicTypes = new List<TypeInformation>();

        bool _canUnregister;

        public LoadedAssembly(Assembly assembly) : this(assembly, false)
        {
        }

        public LoadedAssembly(Assembly assembly, bool canUnregister)
        {
            _assembly = assembly;
            _canUnregister = canUnregister;
            foreach (Type type in ReflectionUtils.GetExportedTypes(_assembly))
            {
                // A type is kept only if it is both marked callable and public, so exported types
                // that fail either test never reach the list.
                if (ReflectionUtils.IsDefined(type, CallableAttributeType) && ReflectionUtils.IsPublic(type))
                {
                    _callablePublicTypes.Add(new TypeInformation(type));
                }
            }

        }

        private static readonly Type CallableAttributeType = typeof(CallableAttribute);

        public Assembly Assembly
        {
            get { return _assembly; }
        }

        /// <summary>
        /// The list itself is returned rather than a copy, so a caller that changes it also changes
        /// what this instance holds.
        /// </summary>
        public List<TypeInformation> CallablePublicTypes
        {
            get { return _callablePublicTypes; }
        }

        public bool CanUnregister
        {
            get { return _canUnregister; }
        }

        internal struct TypeInformation
        {
            public Type Type;

            public bool IsObjectified;
            
            public TypeInformation(Type type)
            {
                Type = type;
                SettingsAttribute attr =
                    ReflectionUtils.GetCustomAttribute(type, typeof(SettingsAttribute), true) as SettingsAttribute;
                if (attr != null)
                {
                    IsObjectified = attr.IsObjectified;
                }
                else if (ReflectionUtils.IsDefined(type, typeof(UserCallableAttribute)))
                {
                    IsObjectified = true;
                }
                else
                {
                    IsObjectified = false;
                }
            }

        }
    }
}
