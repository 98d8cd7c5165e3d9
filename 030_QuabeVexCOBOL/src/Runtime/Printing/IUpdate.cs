namespace QuabeVex.COBOL.Runtime.Printing
{
    /// <summary>
    /// Basically used to generate an exception if the implementation specific API is not used.
    /// Printer() cannot use Screen() and vice versa.
    /// </summary>
    internal interface IUpdate
    {
        #region Methods

        void UpdateRequired();

        #endregion
    }
}
