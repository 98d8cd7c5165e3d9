/*
 * Declares a one-method contract whose Invoke takes operation-code and p_fcd references and
 * returns nothing.
 */
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
public interface INamePrefixFileHandler
{
void Invoke(Reference p_opCode, Reference p_fcd);
}
}
