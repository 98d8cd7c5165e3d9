using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.ReservedWord
{
    /// <summary>
    /// This interface maps predefined type names between COBOL and the framework.
    /// </summary>
    public interface IPredefinedTypes
    {
        /// <summary>
        /// Gets the framework name.
        /// </summary>
        /// <param name="cobolName">Name of the cobol.</param>
        string GetFrameworkName(string cobolName);

        /// <summary>
        /// Gets the framework name.
        /// </summary>
        /// <param name="cobolName">Name of the cobol.</param>
        string GetFrameworkName(ReservedWordString cobolName);

        /// <summary>
        /// Gets the name of the cobol name from GARBELIO name.
        /// </summary>
        /// <param name="cdi2Name">Name of the GARBELIO.</param>
        string GetCobolNameFromCdi2Name(string cdi2Name);

        /// <summary>
        /// Gets the name of the cobol name from .NET framework name.
        /// </summary>
        /// <param name="frameworkName">.NET name of the framework.</param>
        string GetCobolNameFromFrameworkName(string frameworkName);
    }

    /// <summary>
    /// This interface defines the common properties applying to all reserved word objects.
    /// </summary>
    public interface IReservedWord
    {
        /// <summary>
        /// The corresponding token for this reserved word.
        /// </summary>
        CobolToken Token { get; }

        /// <summary>
        /// Method returns true if any of the given Flags bits are set.
        /// </summary>
        bool HasPosition(ReservedWordPosition positionFlags);

        /// <summary>
        /// Test if the given dialect allows this word.
        /// </summary>
        bool IsAllowedByDialect(Dialect d);

        /// <summary>
        /// Set flags on this class.
        /// </summary>
        void SetFlagBits(ReservedWordPosition flagsAdd);

        /// <summary>
        /// Is this a context word.
        /// </summary>
        bool IsContextWord();
    }

    /// <summary>
    /// Flags denoting scope for BEGIN...END words.
    /// </summary>
    [FlagsAttribute]
    [ComVisible(false)]
    public enum ReservedWordPosition
    {
        /// <summary>
        /// No flags set.
        /// </summary>
        None = 0,
        /// <summary>
        /// BEGIN semantics.
        /// </summary>
        BeginScope = 1,
        /// <summary>
        /// Terminate prior BEGIN.
        /// </summary>
        EndScope = 2,
        /// <summary>
        /// Allowed within statement scope (but not a BEGIN/END keyword).
        /// </summary>
        MidScope = 4,
        /// <summary>
        /// BEGIN | END | MID.
        /// </summary>
        MatchesBracesMask = 7,
        /// <summary>
        /// The "special names" conceptual section.
        /// </summary>
        SpecialNames = 8,
    }

    /// <summary>
    /// This interface declares lookups of words of text with known usage in COBOL.
    /// </summary>
    public interface IReservedWords
    {
        /// <summary>
        /// Looks up a future reserved word, being one which is reserved only in
        /// certain language modes.
        /// </summary>
        IReservedWord Lookup(string wordName, Dialect dialect);

        /// <summary>
        /// Looks up a future reserved word.
        /// </summary>
        IReservedWord Lookup(ReservedWordString wordName, Dialect dialect);

        /// <summary>
        /// Returns a reserved word for that token.
        /// </summary>
        /// <param name="token">Cobol token enumeration value.</param>
        /// <returns>A corresponding reserved word.</returns>
        IReservedWord LookupToken(CobolToken token);

        ///<summary>
        /// Get all reserved words for the given dialect.
        ///</summary>
        System.Collections.Generic.IList<string> GetWordsForDialect(Dialect dialect);

    }
}
