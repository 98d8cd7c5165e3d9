/*
 * Holds the compiler identity and the names used for compiled COBOL inspection queries, all set
 * once in the static constructor. The compiler id pairs two GUIDs, and per-child query method
 * names are formed by appending a child index to COBOLEE_QueryMethodBase.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator
{
    using Microsoft.VisualStudio.Debugger.Evaluation;
    using QuabeVex.COBOL.ExpressionEvaluator.Remote;
    using System;

    public class CompilerConstants
    {
        public static DkmCompilerId CompilerId => compilerId;
        static readonly DkmCompilerId compilerId;

        public static readonly string COBOLEE_QueryClass;
        public static readonly string COBOLEE_QueryMethod;
        public static readonly string COBOLEE_QueryMethodBase;

        static CompilerConstants()
        {
            COBOLEE_QueryClass = "<>x";
            COBOLEE_QueryMethod = "<>m0";
            COBOLEE_QueryMethodBase = "<>m";
            QuabeVex = new Guid("994b45c4-e6e9-11d2-903f-00c04fa302a1");
            COBOL = new Guid("C0390553-288E-4591-A0EE-19C9A3E7290E");
            // Built last, because it reads both GUIDs assigned just above.
            compilerId = new DkmCompilerId(QuabeVex, COBOL);
        }

        public static Guid QuabeVex;
        public static Guid COBOL;
    }
}
