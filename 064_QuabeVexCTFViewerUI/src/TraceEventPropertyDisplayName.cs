/*
 * Display-name attribute whose argument is a resource key, replaced by the PropertyDisplayNames
 * text on the first read of DisplayName.
 */
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// TraceEventProperty Methods and Objects 
    /// </summary>
    public class TraceEventPropertyDisplayName : DisplayNameAttribute
    {
        /// <summary>
        /// Set before the lookup, so the resources are queried once; a null result keeps the key as
        /// the shown name.
        /// </summary>
        bool _localised;

        public TraceEventPropertyDisplayName(string propertyName) :base(propertyName)
        {

        }
        public override string DisplayName
        {
            get
            {
                if (!_localised)
                {
                    System.Resources.ResourceManager displayNameString = UI.Resources.PropertyDisplayNames.ResourceManager;
                    _localised = true;
                    string val = displayNameString.GetString(this.DisplayNameValue, UI.Resources.PropertyDisplayNames.Culture);
                    if (val != null)
                    {
                        this.DisplayNameValue = val;
                    }                    
                }
                return base.DisplayName;
            }
        }

    }
}
