/*
 * Binds a run unit to one typed program instance. Constructors either build the program by
 * reflection and register it through Add inside an Enter scope, or register an instance the caller
 * supplies. The instance is kept in a field that Get returns, and the generic Get overloads reach
 * other programs through the base GetInstance and cast the result.
 */
using System;

namespace QuabeVex.COBOL.RuntimeServices.Generic
{
    [CLSCompliant(false)]
    public class RunUnit<ProgramOrClass> : RunUnit, IRunUnit<ProgramOrClass> where ProgramOrClass:QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Every constructor sets this; if reflective creation fails, it is reset to default before
        /// the exception leaves the constructor.
        /// </summary>
        private ProgramOrClass program;

        /// <summary>
        /// Creates the program with its public parameterless constructor; a failure is thrown to
        /// the caller.
        /// </summary>
        public RunUnit()
            : base()
        {
            CreateInstanceAndAdd();
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, since C# prefers
        /// the overload that needs no defaults; this one runs when a name or options are passed.
        /// </summary>
        public RunUnit(string sessionName="", RunUnitStartupOptions options = RunUnitStartupOptions.None)
            :base(sessionName, options)
        {
            CreateInstanceAndAdd();
        }

        public RunUnit(ProgramOrClass program, string sessionName="", RunUnitStartupOptions options=RunUnitStartupOptions.None)
            :base(sessionName, options)
        {
            Add(program);
            this.program = program;
        }

        public RunUnit(Type programType, string sessionName="", RunUnitStartupOptions options=RunUnitStartupOptions.None)
            :base(sessionName, options)
        {
            // Here program is registered a second time after CreateInstanceAndAdd has already
            // added it.
            this.CreateInstanceAndAdd(programType);
            Add(this.program);
        }

        public ProgramOrClass Get()
        {
            return program;
        }

        public AnotherProgramOrClass Get<AnotherProgramOrClass>(bool create = false) where
            AnotherProgramOrClass : QuabeVex.COBOL.Program.IObjectControl
        {
            return (AnotherProgramOrClass)GetInstance(typeof(AnotherProgramOrClass), create);
        }

        /// <summary>
        /// programType picks the program to find or create, while the type argument only sets the
        /// cast, so it can name a type that program implements.
        /// </summary>
        public AnotherProgramOrClass Get<AnotherProgramOrClass>(Type programType, bool create = false) where
            AnotherProgramOrClass : QuabeVex.COBOL.Program.IObjectControl
        {
            return (AnotherProgramOrClass)GetInstance(programType, create);
        }

        private void CreateInstanceAndAdd()
        {
            this.CreateInstanceAndAdd(typeof(ProgramOrClass));
        }

        private void CreateInstanceAndAdd(Type t)
        {
            using (Enter())
            {
                try
                {
                    // Only a public parameterless constructor is found; a type without one throws.
                    program =
                        (ProgramOrClass) t.GetConstructor(new Type[] {}).Invoke(new Object[] {});
                    Add(program);
                }
                catch
                {
                    program = default(ProgramOrClass);
                    throw;
                }
            }
        }
    }
}
