using System.Collections.Generic;
using System.Xml;

namespace PelteNex
{
    /// <summary>
    /// A node of the collected-information tree: a name (the tree key), a description (the text
    /// shown), its facts and its sub-categories. Written to and read from the XML log.
    /// </summary>
    public class Category
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Category ParentCategory { get; set; }

        /// <summary>Number of facts.</summary>
        public int Size
        {
            get { return facts.Count; }
        }

        public List<Factoid> facts = new List<Factoid>();
        public List<Category> subCategories = new List<Category>();

        /// <summary>
        /// Creates a category under parent (none for a top category). With reuseExisting, a
        /// sub-category of parent with the same name is returned instead of a new one.
        /// </summary>
        public static Category Create(string name, string desc, Category parent = null, bool reuseExisting = false)
        {
            if (reuseExisting && parent != null)
            {
                var found = parent.subCategories.Find(c => c.Name == name);
                if (found != null) return found;
            }
            var cat = new Category { Name = name, Description = desc, ParentCategory = parent };
            if (parent != null) parent.subCategories.Add(cat);
            return cat;
        }

        /// <summary>
        /// Builds the tree written by Write from the reader's current element (the log root).
        /// </summary>
        public static Category Create(XmlReader reader)
        {
            Category root = null;
            Category current = null;
            using (var sub = reader.ReadSubtree())
            {
                while (sub.Read())
                {
                    if (sub.NodeType == XmlNodeType.Element && sub.Name == "Category")
                    {
                        var cat = Create(sub.GetAttribute("Name"), sub.GetAttribute("Description"), current);
                        if (root == null) root = cat;
                        if (!sub.IsEmptyElement) current = cat;
                    }
                    else if (sub.NodeType == XmlNodeType.Element && sub.Name == "Item" && current != null)
                    {
                        current.AddFact(sub.GetAttribute("Item"), sub.GetAttribute("Value"), sub.GetAttribute("RegType"));
                    }
                    else if (sub.NodeType == XmlNodeType.EndElement && sub.Name == "Category" && current != null)
                    {
                        current = current.ParentCategory;
                    }
                }
            }
            return root;
        }

        public void AddFact(string item, string value, string regType = null)
        {
            facts.Add(new Factoid { Item = item, Value = value, RegType = regType, Category = this });
        }

        public void Clear()
        {
            foreach (var c in subCategories) c.Clear();
            facts.Clear();
            subCategories.Clear();
        }

        public bool MyNameOrParentIs(string name)
        {
            for (var c = this; c != null; c = c.ParentCategory)
            {
                if (c.Name == name) return true;
            }
            return false;
        }

        /// <summary>
        /// Each Item also carries its category's Name and Description, so a log can be read
        /// item by item as well (DallaTia.LoadLogFile).
        /// </summary>
        public void Write(XmlWriter xw)
        {
            xw.WriteStartElement("Category");
            xw.WriteAttributeString("Name", Name ?? "");
            xw.WriteAttributeString("Description", Description ?? "");
            foreach (var f in facts)
            {
                xw.WriteStartElement("Item");
                xw.WriteAttributeString("Name", Name ?? "");
                xw.WriteAttributeString("Description", Description ?? "");
                xw.WriteAttributeString("Item", f.Item ?? "");
                xw.WriteAttributeString("Value", f.Value ?? "");
                if (!string.IsNullOrEmpty(f.RegType)) xw.WriteAttributeString("RegType", f.RegType);
                xw.WriteEndElement();
            }
            foreach (var c in subCategories) c.Write(xw);
            xw.WriteEndElement();
        }
    }
}
