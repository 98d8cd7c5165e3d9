namespace QuabeVex.Debugger.Shared
{
    // ReSharper disable once InconsistentNaming
    public delegate void EngineEventCallBack(
        byte ntfType,
        byte ntfStyle,
        ref DBID eventId,
        ref long processHandle,
        ref DBID threadId);
}
