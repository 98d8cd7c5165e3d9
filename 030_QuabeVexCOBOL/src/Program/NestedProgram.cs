using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// One node in the nesting tree.
    /// Parent is null for outermost containing programs.
    /// </summary>
    public class NestedProgram
    {
        public string Name;
        public NestedProgram Parent;
        public List<NestedProgram> NestedPrograms; // children
        public bool IsCommon;
        public bool HasCommonChild; // true if any child is COMMON
        public int Id; // the compiler's number of the program, where it gives one

        public NestedProgram()
        {
        }

        public NestedProgram(int id)
        {
            Id = id;
        }

        /// <summary>The node of a program class, named after the class.</summary>
        public NestedProgram(RuntimeTypeHandle program)
        {
            Name = Type.GetTypeFromHandle(program).Name;
        }

        public NestedProgram(NestedProgram parent, int id)
            : this(null, parent, false)
        {
            Id = id;
        }

        public NestedProgram(string name, NestedProgram parent, bool isCommon)
        {
            Name = name;
            Parent = parent;
            IsCommon = isCommon;
            if (parent != null)
            {
                // The constructor links the node into its parent, so calling AddChild again for
                // the same node would list it twice under that parent.
                parent.AddChild(this);
                if (isCommon)
                {
                    // The flag is only ever set, never cleared, and it lets SearchNested skip
                    // parents that have no COMMON children at all.
                    parent.HasCommonChild = true;
                }
            }
        }

        /// <summary>
        /// Returns the joined name, e.g. "MOD1+MOD11+MOD112" for a deep nesting.
        /// Names are used exactly as written in source (no case-folding).
        /// </summary>
        public string FullName
        {
            get
            {
                string result = Name;
                NestedProgram current = this;
                while (current.Parent != null)
                {
                    current = current.Parent;
                    // For MOD112 under MOD11 under MOD1, each step prepends the parent's name,
                    // giving "MOD1+MOD11+MOD112".
                    result = current.Name + "+" + result;
                }
                return result;
            }
        }

        public void AddChild(NestedProgram child)
        {
            // NestedPrograms stays null for leaf programs, so readers must check it for null
            // before looping.
            if (NestedPrograms == null)
                NestedPrograms = new List<NestedProgram>();
            NestedPrograms.Add(child);
        }

        /// <summary>
        /// Resolve a CALL target name to the NestedPrograms node, using the parent nesting tree.
        /// First searches this program and every program directly or indirectly nested in it.
        /// If none matches, walks up the enclosing programs and returns the first COMMON
        /// child with a matching name.
        /// </summary>
        public NestedProgram SearchNested(string targetName)
        {
            // First this program and the programs nested in it are searched
            NestedProgram result = SearchNestedUnder(targetName);
            if (result != null)
                return result;

            // Now walk up the parents. For each parent that has COMMON
            // children, check the names of those COMMON children.
            for (NestedProgram curParent = Parent; curParent != null; curParent = curParent.Parent)
            {
                // A parent's own COMMON status does not matter here; its COMMON children are
                // checked either way, and the walk continues to the next enclosing program above.
                if (curParent.HasCommonChild)
                {
                    foreach (NestedProgram nestedSub in curParent.NestedPrograms)
                    {
                        if (nestedSub.IsCommon)
                        {
                            // Matching ignores case, while FullName keeps names exactly as
                            // written, so "mod11" finds a program named "MOD11".
                            if (nestedSub.Name.Equals(targetName, StringComparison.InvariantCultureIgnoreCase))
                                return nestedSub;
                        }
                    }
                }
            }
            return null;
        }

        private NestedProgram SearchNestedUnder(string targetName)
        {
            // A program whose own name matches is returned before any child is checked, and
            // children are searched depth-first in the order they were added.
            if (targetName.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
                return this;

            if (NestedPrograms != null)
            {
                foreach (NestedProgram nestedSub in NestedPrograms)
                {
                    NestedProgram nestedCall = nestedSub.SearchNestedUnder(targetName);
                    if (nestedCall != null)
                        return nestedCall;
                }
            }
            return null;
        }
    }
}
