/*
 * Holds one entry-point mapping, made of the called name, its alias and an optional containing
 * program. It builds the program!entry string that EntryPointMapper turns into a ProgramName.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    internal class EntryPointAlias
    {
        string entryPoint;
        string aliasEntryPoint;

        string inProgram = null;

        /// <summary>
        /// With aliasSameAsProgram set, the alias also becomes the containing program, so ("EP",
        /// "SUB", true) yields the call target SUB!SUB.
        /// </summary>
        internal EntryPointAlias(string entryPoint, string aliasEntryPoint, bool aliasSameAsProgram)
        {
            this.entryPoint = entryPoint;
            if (aliasSameAsProgram)
            {
                this.inProgram = aliasEntryPoint;
            }
            this.aliasEntryPoint = aliasEntryPoint;
        }

        internal EntryPointAlias(string entryPoint, string aliasEntryPoint, string inProgram)
        {
            this.entryPoint = entryPoint;
            this.aliasEntryPoint = aliasEntryPoint;
            this.inProgram = inProgram;
        }

        /// <summary>
        /// Entry point No to be aliased
        /// </summary>
        internal string EntryPoint
        {
            get { return entryPoint; }
        }

        /// <summary>
        /// Alias to be called when EntryPoint no is called.
        /// </summary>
        internal string Alias
        {
            get { return aliasEntryPoint; }
        }


        /// <summary>
        /// Three forms: if inProgram is set, the target is inProgram!alias; otherwise it is
        /// alias!entryPoint, or just the alias when entryPoint is null. For example, entry EP1 with
        /// alias SUBA and no program gives SUBA!EP1.
        /// </summary>
        internal string CallTarget
        {
            get
            {
                if (inProgram == null)
                {
                    if (entryPoint != null)
                        return aliasEntryPoint + '!' + entryPoint;
                    else
                        return aliasEntryPoint;
                }
                else
                {
                    return inProgram + '!' + aliasEntryPoint;
                }

            }
        }

    }
}
