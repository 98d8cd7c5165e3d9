using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub
    {
        // The run modes: the two-byte code at bbo+0 is rbldmain's mode field (WS 10352), and the
        // codes are the ones rbldmain's literal pool holds for them (see rbldsub.Literals.cs).

        /// <summary>Convert: the file is copied into a new format (rbldmain's modeConvert).</summary>
        [SpecialName]
        private static bool bat(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1730, 2) == 0;
        }

        /// <summary>Skip: the index is left alone and only the flags are reset (modeSkip).</summary>
        [SpecialName]
        private bool bau(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1732, 2) == 0;
        }

        /// <summary>Check: the file is read and listed, nothing is written (modeCheck).</summary>
        [SpecialName]
        private bool bav(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1734, 2) == 0;
        }

        /// <summary>Upgrade: the header is brought up to date in place (modeUpgrade).</summary>
        [SpecialName]
        private bool baw(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1736, 2) == 0;
        }

        /// <summary>Convert to an indexed file (modeConvertIndexed).</summary>
        [SpecialName]
        private bool bax(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1738, 2) == 0;
        }

        /// <summary>Convert to a record sequential file (modeConvertRelative).</summary>
        [SpecialName]
        private bool bay(byte[] area, int offset)
        {
            return Alphanumeric.CompareAlphaToAlpha(area, offset, _MF_LITBLOCK, 1740, 2) == 0;
        }

        /// <summary>
        /// The successful end when the rebuilt files were written under their own names: the
        /// new files that 346_18 created (handles 4624/4632) are closed, and the work files
        /// (4048, and 4304 when 491 is 2) are removed; 346_29 is the other end, which copies
        /// the work files into the new files first.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_30(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            object[] callArgs;
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 4624, _MF_LITBLOCK, 35, 4, 1) != 0)
            {
                callArgs = new object[1];
                callArgs[0] = new Reference(ws, 4624, 4, -1744830464);
                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_CLOSE_FILE", callArgs, this);
                Alphanumeric.InitBlock(ws, 4624, 48, 4);
            }
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 4632, _MF_LITBLOCK, 35, 4, 1) != 0)
            {
                callArgs = new object[1];
                callArgs[0] = new Reference(ws, 4632, 4, -1744830464);
                baj = (int)Control.Call(_MF_NESTED_1, 0, "FS_CLOSE_FILE", callArgs, this);
                Alphanumeric.InitBlock(ws, 4632, 48, 4);
            }
            _MF_PERFORM_346_27(ref _MF_LCDATA);
            // The status of the rebuild stays the answer; a clean-up delete does not change it.
            baj = LoadBigEndianSigned(_MF_LCDATA.bbo, _MF_LCDATA.bbp + 28, 4);
        }

        /// <summary>
        /// Removes the first work file, the one named at 4048 (346_27 removes the second).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[4048] != 32)
            {
                baj = FileAPI.CBL_DELETE_FILE(new Reference(ws, 4048, 256, -1744830464));
            }
        }

        /// <summary>
        /// Names a work file and points the output FCD (bbs) at it when the output is the file
        /// being read (bco, a rebuild in place): the data work file at 4048 while 491 is 0, else
        /// the index work file at 4304 (FCD +176/+56). The file goes in the FHTEMP directory when
        /// one is set, else beside the output file, as "RB" with the output name's last characters
        /// and the extension ".TMP" (".IDX" for the index), so the rebuild never writes over a file
        /// it still reads. A new file of another name (346_41's) keeps its name and is written
        /// directly, as it does when the input's name is not known (346_58 fills bco from the
        /// record area). A caller that needs the output name again keeps it first (346_43 at 3792,
        /// length aza); 346_29 copies the work files into place.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int target = ws[491] == 0 ? 4048 : 4304;
            int nameLength = LoadBigEndianUnsigned(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 54, 2);
            Reference name = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8), 0, this);
            string outputName = nameLength > 0 && name.Bytes != null
                ? System.Text.Encoding.ASCII.GetString(name.Bytes, name.Index, System.Math.Min(nameLength, 256)).TrimEnd(' ', '\0')
                : "";
            string inputName = System.Text.Encoding.ASCII.GetString(_MF_LCDATA.bco, _MF_LCDATA.bcp, System.Math.Min(LoadBigEndianUnsigned(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 54, 2), 256)).TrimEnd(' ', '\0');
            if (outputName.Length > 0 && (inputName.Length == 0 || System.IO.Path.GetFullPath(outputName) != System.IO.Path.GetFullPath(inputName)))
                return;
            EnvVar.SetName("FHTEMP", this);
            string directory = EnvVar.GetEnvVar(this);
            if (EnvVar.IsOnException(this) || directory == null || directory.Trim().Length == 0)
                directory = System.IO.Path.GetDirectoryName(outputName);
            string baseName = System.IO.Path.GetFileNameWithoutExtension(outputName);
            if (baseName.Length > 6)
                baseName = baseName.Substring(baseName.Length - 6);
            string workName = System.IO.Path.Combine(directory ?? "", "RB" + baseName + (target == 4048 ? ".TMP" : ".IDX"));
            Alphanumeric.InitBlock(ws, target, 32, 256);
            Helper.MoveStringToAlpha(ws, target, 256, workName, this);
            int workLength = System.Math.Min(workName.Length, 256);
            if (target == 4048)
            {
                StoreBigEndian(workLength, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 54, 2);
                Comp5.Store64bit(Reference.GetPointer64(ws, 4048, 0, this), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 168);
            }
            else
            {
                StoreBigEndian(workLength, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 56, 2);
                Comp5.Store64bit(Reference.GetPointer64(ws, 4304, 0, this), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 176);
            }
        }

        /// <summary>
        /// The records of a conversion (346_2, -L:R9, and 346_3, -L:9R), with both files open:
        /// each record the file gives on a read next (309 x"FAF5" on bbq) is written to the new
        /// file (323 x"FAF3" on bbs) with its length (+88), until the read ends ("1x"). The two
        /// FCDs share one record area (rbldmain copies the file's FCD to the new file's). The
        /// count of records copied goes in +144 of both FCDs, where 346_2 (bbs) and 346_3 (bbq)
        /// take the count they report. A read or write that fails ends the run with its message
        /// (346_68, 346_115) and true. An ESDS's record (format 15 or 16, whose new file 346_4 of
        /// rbldmain made 4 or 8 bytes shorter) is written from past its RBA, as 346_65 does.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_CONVERT(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            long records = 0;
            while (true)
            {
                System.Buffer.BlockCopy(_MF_LITBLOCK, 309, ws, 2560, 2);
                if (_MF_PERFORM_346_44(ref _MF_LCDATA))
                    return true;
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 49)
                {
                    StoreBigEndian(records, _MF_LCDATA.bbq, _MF_LCDATA.bbr + 144, 8);
                    StoreBigEndian(records, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 144, 8);
                    return false;
                }
                int rba = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] != _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] && CompX.Load32bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 96, 4) < CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 96, 4) ? (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16 ? 8 : _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 15 ? 4 : 0) : 0;
                StoreBigEndian(LoadBigEndian(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, 4) - rba, _MF_LCDATA.bbs, _MF_LCDATA.bbt + 88, 4);
                Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, rba, 0, this);
                System.Buffer.BlockCopy(_MF_LITBLOCK, 323, ws, 2560, 2);
                if (_MF_PERFORM_346_45(ref _MF_LCDATA))
                    return true;
                Reference.ChangePointer64Address(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 160, -rba, 0, this);
                records++;
            }
        }

        /// <summary>
        /// The request whose opcode is at 2560, on the work FCD bdq (the file of records that
        /// could not be written, named at 3272).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_116(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_10 == null)
                _MF_CIPTR_10 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_10).EXTFH(new Reference(_MF_WSBLOCK, 2560, 2), new Reference(_MF_LCDATA.bdq, _MF_LCDATA.bdr, 216));
        }
    }
}
