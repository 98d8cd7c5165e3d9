/*
 * Declares calls that pass data through Reference parameters and UInt32 codes, mostly returning
 * int results; IEsFh2 extends IEsFh with GetFileInfo, so its implementers must supply every
 * member.
 */
using System;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
public interface IEsFh
{
int EsJesOutLimit(Reference p_limitData);
/// <summary>
/// The only member returning a string; the name's length is passed separately from its Reference.
/// </summary>
string GetPropertyValue(Reference p_propertyName, int p_propertyNameLen);
int MfjXabnd(UInt32 p_abendType, UInt32 p_abendCode);
int MfjXmsg(UInt32 p_xmsgDest, UInt32 p_conioLen, Reference p_conioBuffer);
int MvsCatio(Reference p_parmFunc, Reference p_parmFileStatus, Reference p_parmCatrec, Reference p_parmBuffer, Reference p_parmRetcode);
int MvsJobStepExecutionMgr(UInt32 p_function, Reference p_jseb);
int MvsJobStepResourceMgr(UInt32 p_function, Reference p_jseb);
}
public interface IEsFh2 : IEsFh
{
int GetFileInfo(UInt32 p_flags, Reference p_fileName, int p_fileNameLen, Reference p_fileDetails);
}
}
