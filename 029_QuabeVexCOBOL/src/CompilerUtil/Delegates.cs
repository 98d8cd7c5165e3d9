/*
 * Callback signatures over raw pointers: one adds an operand, one fetches a numbered source line
 * with its length, and one closes a handle.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public unsafe delegate void AutosAddOperandDelegate(int length, sbyte* operand);

    public unsafe delegate int AutosGetNextLineDelegate(int lineno, sbyte* srctext, int* length);

    public unsafe delegate uint CloseCDelegate(void* handle);
}
