/*
 * Category attribute whose name is a resource key, resolved from PropertyCategories for its
 * culture.
 */
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// TraceEventProperty Methods and Objects 
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public class TraceEventPropertyCategory:CategoryAttribute
    {
        public TraceEventPropertyCategory(string categoryName) :base(categoryName)
        {

        }

        protected override string GetLocalizedString(string value)
        {
            // Used to implement localization for the property categories.        
            string localeString = UI.Resources.PropertyCategories.ResourceManager.GetString(value,UI.Resources.PropertyCategories.Culture);
            // A missing resource yields null, so the key itself becomes the category name.
            if (localeString == null)
            {
                localeString = value;
            }
            return localeString;
        }
    }
}
