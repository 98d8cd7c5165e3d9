using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Platform.Common;
using System.Numerics;

namespace QuabeVex.COBOL.Runtime.Net
{
    /// <summary>
    /// .NET specific attributes for the runtime run unit.  Includes arrays for additional
    /// data.
    /// </summary>
    [CLSCompliant(false)]
    public class PlatformRunUnitData : PlatformRunUnitBaseData
    {
        /// <summary>
        /// Implements the required External clause storage.
        /// </summary>
        public Reference[] SolbenorExternalDataStore;

        public NativeProcedurePointerStore HandleStore;
        
        /// <summary>
        /// External data starts null and is created only when needed.
        /// </summary>
        public PlatformRunUnitData(Int64 runUnitId) : base(runUnitId)
        {
            RunUnitId = runUnitId;
            /* This gets replaced when needed.  We start this out, so 
             * we (typically) avoid operating systems trying to load 
             * unmanaged DLLs all the time.
             */
            SolbenorExternalDataStore = null;
            HandleStore = new NativeProcedurePointerStore();
        }

        internal override Reference[] SolbenorExternalData {
            get {
                return SolbenorExternalDataStore;
            }
            set {
                SolbenorExternalDataStore = value;
            }
        }
    }
}
