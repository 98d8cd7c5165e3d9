using QuabeVex.CTF.Viewer.Engine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Helper class for the component filter dialog.
    /// </summary>
    internal class ComponentFilterDialogHelper
    {
        /// <summary>
        /// Gets a list of items to show for a given rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <param name="knownComponents">The known components.</param>
        /// <returns>A list of <see cref="SelectableItem"/>s.</returns>
        public List<SelectableItem> GetItemsForRule(ComponentFilterRule rule, List<ComponentAnnotation> knownComponents)
        {
            List<SelectableItem> items = new List<SelectableItem>();
            // Empty entries are dropped, so an empty value or ",," yields no checked items and a
            // trailing comma adds none.
            var ruleComponents = rule.RuleValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var c in ruleComponents)
            {
                // Rule entries not among the known components get a null full name and are
                // labelled by their bare name.
                string fullName = GetFullAnnotationName(c, knownComponents);
                string itemLabel = GetComponentLabel(c, fullName);

                // Every component already in the rule is listed first and checked, keeping its
                // stored spelling as the data value.
                items.Add(new SelectableItem(true, itemLabel, c));
            }

            // Known components not in the rule follow unchecked; matching ignores case, so "Net"
            // in the rule hides a known "NET" from this part.
            foreach (ComponentAnnotation component in knownComponents.Where(c => !ruleComponents.Any(r => String.Equals(r, c.GetName(), StringComparison.CurrentCultureIgnoreCase))))
            {
                string itemLabel = GetComponentLabel(component.GetName(), component.GetComponentAnnotation());
                items.Add(new SelectableItem(false, itemLabel, component.GetName()));
            }

            return items;
        }

        /// <summary>
        /// Gets the full name of the component annotation.
        /// </summary>
        /// <param name="componentName">Name of the component.</param>
        /// <param name="knownComponents">The known components.</param>
        /// <returns>The full annotation name, or null if the component is unknown.</returns>
        private string GetFullAnnotationName(string componentName, List<ComponentAnnotation> knownComponents)
        {
            // The first known component whose name matches ignoring case wins when names differ
            // only in case.
            var component = knownComponents.FirstOrDefault(c => string.Equals(c.GetName(), componentName, StringComparison.CurrentCultureIgnoreCase));
            if (component == null)
            {
                return null;
            }
            
            return component.GetComponentAnnotation();
        }

        /// <summary>
        /// Gets the component dialog label.
        /// </summary>
        /// <param name="componentName">Name of the component.</param>
        /// <param name="fullAnnotationName">The full name of the component.</param>
        /// <returns>The label to show for the component.</returns>
        private string GetComponentLabel(string componentName, string fullAnnotationName)
        {
            if (String.IsNullOrEmpty(fullAnnotationName))
            {
                return componentName;
            }

            // For example, full name "Networking" and name "net" give the label "Networking
            // (net)".
            return $"{fullAnnotationName} ({componentName})";
        }
    }
}
