/*
 * Keeps the RunUnit passed to the constructor and hands it back through CurrentRunUnit.
 * quadaro_api_man casts session user data to this type. The static constructor registers the type
 * with Program.Control.Init before any member is first used.
 */
#pragma warning disable 1591

namespace QuabeVex.COBOL.QUADARO
{ 
    #region Class MFUTestData
    [global::QuabeVex.COBOL.Info.SettingsAttribute(49155,5124,0)]
    [global::QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public class MFUTestData
    {
        #region Class WS section

        /// <summary>
        /// Set once in the constructor and, being readonly, never reassigned, so CurrentRunUnit
        /// returns the same run unit for the object's whole life.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly global::QuabeVex.COBOL.RuntimeServices.RunUnit _runUnit;
        #endregion
        #region Class Instance Methods
        #region Method-id MFUTestData

        public MFUTestData(global::QuabeVex.COBOL.RuntimeServices.RunUnit runUnit)
        {
            // Set up the parameters
            _runUnit = runUnit;
        }

        #endregion

        #endregion

        #region Class Instance Properties
        #region Property CurrentRunUnit

        public virtual global::QuabeVex.COBOL.RuntimeServices.RunUnit CurrentRunUnit
        {
            get
            {
                return _runUnit;
            }
        }

        #endregion

        #endregion

        #region Constructor
        static MFUTestData()
        {
            global::QuabeVex.COBOL.Program.Control.Init(typeof(MFUTestData).TypeHandle);
        }
        #endregion

    }
    #endregion

}

#pragma warning restore 1591
