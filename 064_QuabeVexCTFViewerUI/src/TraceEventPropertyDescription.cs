/*
 * Description attribute whose constructor argument is a resource key, replaced by the
 * PropertyDescriptions text for its culture on the first read of Description.
 */
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// TraceEventProperty Methods and Objects 
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public class TraceEventPropertyDescription : DescriptionAttribute
    {
        /// <summary>
        /// Set before the lookup, so the resources are consulted at most once, even when no text is
        /// found and the key stays as the description.
        /// </summary>
        bool _localised;
        public TraceEventPropertyDescription(string propertyName) :base(propertyName)
        {

        }

        public override string Description
        {
            get
            {
                if (!_localised)
                {
                    System.Resources.ResourceManager descriptionString = UI.Resources.PropertyDescriptions.ResourceManager;
                    _localised = true;
                    string val = descriptionString.GetString(this.DescriptionValue, UI.Resources.PropertyDescriptions.Culture);
                    if (val != null)
                    {
                        DescriptionValue = val;
                    }                    
                }
                return base.Description;
            }
        }

    }
}
