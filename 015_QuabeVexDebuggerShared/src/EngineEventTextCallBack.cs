/*
 * Callback shape handed to native code: takes source file, line offset and line pointer, returns
 * an int.
 */
namespace QuabeVex.Debugger.Shared
{
    public delegate int EngineEventTextCallBack(
        string sourceFile,
        int lineOffset,
        System.IntPtr sourceLine,
        ref long processHandle,
        ref COMP4X cookie);
}
