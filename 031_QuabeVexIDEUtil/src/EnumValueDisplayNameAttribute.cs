using System;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Assign an attribute to an enum return a localised string when queried.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class EnumValueDisplayNameAttribute : Attribute
    {
        #region Fields

        private string _desc;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Construct a new EnumValueDisplayNameAttribute (DisplayTextAttribute) with the specified localised name.
        /// </summary>
        /// <param name="displayName">The localised string to be displayed.</param>

        protected EnumValueDisplayNameAttribute(string displayName)
        {
            // Abstract so each derived attribute supplies its own text. Lookups by this base type
            // find any derived attribute.
            _desc = displayName;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Specifies the localised name for an enumeration field.
        /// </summary>
        public virtual string DisplayName
        {
            // Virtual so a subclass can resolve the localised text when it is read rather than at
            // construction.
            get
            {
                return (_desc);
            }
        }

        #endregion Properties
    }
}
