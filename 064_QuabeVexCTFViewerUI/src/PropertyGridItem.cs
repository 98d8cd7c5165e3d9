/*
 * Holds one row of the property grid: a category header (no parent), a property row, or a child
 * row under a property. Rows hold only a parent link, so visibility, ancestry and collapsed state
 * are found by walking up the parents. Child lookup goes through the shared collection field
 * instead. Setters raise PropertyChanged only when the value differs. IsExpanded also raises
 * Expand or Collapse so the collection can react. Update re-announces the derived HasChildren,
 * IsExpanded and IsCategory flags after the collection's contents change.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer.UI
{
    public class PropertyGridItem : INotifyPropertyChanged
    {
        PropertyGridItem parent;
        /// <summary>
        /// HasChildren reads this field, so it must be assigned before bindings query that
        /// property.
        /// </summary>
        public PropertyGridItemCollection collection;
        string name;
        string value;
        string description;
        /// <summary>
        /// Rows start expanded, so every row is visible until a user collapses a parent.
        /// </summary>
        bool expanded = true;

        public event EventHandler Collapse;
        public event EventHandler Expand;

        public PropertyGridItem(PropertyGridItem parent, string name, string value, string description)
        {
            this.parent = parent;
            this.name = name;
            this.value = value;
            this.description = description;
        }

        /// <summary>
        /// Raises change notices for the derived flags, which have no setters to raise them, so
        /// bound views re-read them after the row set changes.
        /// </summary>
        public void Update()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("HasChildren"));
                PropertyChanged(this, new PropertyChangedEventArgs("IsExpanded"));
                PropertyChanged(this, new PropertyChangedEventArgs("IsCategory"));
            }
        }

        public bool IsExpanded
        {
            get
            {
                return expanded;
            }
            // Unlike the other setters this one has no equality check, so Expand or Collapse and
            // PropertyChanged fire even when the state stays the same.
            set
            {
                expanded = value;
                if (expanded)
                {
                    if (Expand != null)
                    {
                        // The event arguments are passed as null, so handlers must not read them.
                        Expand(this, null);
                    }
                }
                else
                {
                    if (Collapse != null)
                    {
                        Collapse(this, null);
                    }
                }

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsExpanded"));
                }
            }
        }

        public bool IsCategory
        {
            get
            {
                return parent == null;
            }
        }

        /// <summary>
        /// A row is visible only if every ancestor is expanded; e.g. a pair row under a list
        /// property under a category hides when either the property or the category is collapsed.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                if (parent == null)
                {
                    return true;
                }

                if (!parent.IsExpanded)
                {
                    return false;
                }

                return parent.IsVisible;
            }
        }

        public PropertyGridItem Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (parent == value)
                {
                    return;
                }

                parent = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Parent"));
                }
            }
        }

        public bool HasChildren
        {
            get
            {
                return collection.ChildrenOf(this).Count() > 0;
            }
        }

        /// <summary>
        /// Walks up the parents; for category C, property P and child N, N.IsDescendantOf(C) finds
        /// that N's parent P is not C, recurses into P, and P's parent is C, so the result is true.
        /// A row is never its own descendant, and a null argument gives false.
        /// </summary>
        public bool IsDescendantOf(PropertyGridItem item)
        {
            if (item == null)
            {
                return false;
            }

            if (Parent == null)
            {
                return false;
            }

            if (item == this)
            {
                return false;
            }

            if (Parent == item)
            {
                return true;
            }

            return Parent.IsDescendantOf(item);
        }

        /// <summary>
        /// Returns the nearest collapsed ancestor, checking the direct parent first; null means no
        /// ancestor is collapsed, and a category always returns null.
        /// </summary>
        public PropertyGridItem CollapsedAncestor
        {
            get
            {
                if (Parent == null)
                {
                    return null;
                }

                if (!Parent.IsExpanded)
                {
                    return Parent;
                }

                return Parent.CollapsedAncestor;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (name == value)
                {
                    return;
                }

                name = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                if (this.value == value)
                {
                    return;
                }

                this.value = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (description == value)
                {
                    return;
                }

                description = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Description"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
