/*
 * Collects the directive names the build passes to the COBOL compiler as string constants. It also
 * holds a message-format enumeration and regular expressions that find or rewrite directives in
 * option text. Most values are bare lowercase directive names, often in pairs such as anim and
 * noanim, and a few carry their argument. Public members are visible to other assemblies; internal
 * ones only within this one.
 */
using System;

namespace QuabeVex.COBOL.BuildTasks
{
  public class CompilerConstants 
  {
    /// <summary>
    /// MSBuild implicitly takes 1 after None, and IDE is set explicitly to 4, leaving 2 unassigned.
    /// </summary>
    public enum MessageFormat
    {
      None = 0,
      MSBuild,
      IDE = 0x04
    }

    #region String constants that OBJECT switches connect to
    public const string ANIM = "anim";
    internal const string COBIDY = "cobidy";
    public const string CHARSET = "charset";
    public const string CICSECM = "CICSECM";
    internal const string ILDELAYSIGN = "ildelaysign";
    public const string DELINT = "delint";
    public const string DIALECT = "dialect";
    public const string DIRECTIVESINCOMMENTS = "directives-in-comments";

    public const string GNT = "gnt";

    internal const string ILASSEMBLY = "ilassembly";
    internal const string ILCOMPANY = "ilcompany";
    internal const string ILCOPYRIGHT = "ilcopyright";
    internal const string ILCLR = "ilclr";
    internal const string DOTNETSTANDARD = "dotnetstandard";
    internal const string ILCULTURE = "ilculture";
    internal const string ILDESCRIPTION = "ildescription";
    internal const string ILFILEVERSION = "ilfileversion";
    public const string ILGEN = "ilgen"; 
    internal const string ILICON = "ilicon";
    internal const string ILKEYNAME = "ilkeyname";
    internal const string ILKEYFILE = "ilkeyfile";
    internal const string ILMAIN = "ilmain";
    internal const string ILPINVOKE = "ilpinvoke";
    internal const string ILPRODUCT = "ilproduct";
    internal const string ILPRODUCTVERSION = "ilproductversion";
    internal const string ILREF = "ilref";
    internal const string NOILSTDLIB = "noilstdlib";
    internal const string ILUSING = "ilusing";
    internal const string ILRESOURCE = "ilresource";
    internal const string ILSUBSYSTEM = "ilsubsystem";
    public const string ILTARGET = "iltarget";
    public const string ILTARGETFRAMEWORK = "iltargetframework";
    public const string ILFRAMEWORKDISPLAYNAME = "ilframeworkdisplayname";
    internal const string ILTITLE = "iltitle";
    internal const string ILTRADEMARK = "iltrademark";
    internal const string ILVERSION = "ilversion";

    public const string INT = "int";
    /// <summary>
    /// Unlike most entries, LIST and OSEXT include an empty parenthesised argument, so the value is
    /// a complete directive.
    /// </summary>
    public const string LIST = "list()";
    public const string LISTPATH = "listpath";
    public const string MAXERROR = "max-error";
    public const string NOANIM = "noanim";
    public const string NOCICSECM = "nocicsecm";
    internal const string NOCOBOLDIR = "nocoboldir";
    internal const string NOINT = "noint";
    internal const string NOLOGO = "nologo";
    public const string NOOBJ = "noobj";
    internal const string NOQUERY = "noquery";

    public const string NOWARNING = "nowarnings";
    public const string NOWARNINGS = "nowarning";
    public const string OBJ = "obj";
    internal const string OSEXT = "osext()";
    public const string SOURCEFORMAT = "sourceformat";
    internal const string SOURCETABSTOP = "sourcetabstop";
    internal const string SUB = "sub";
    internal const string VERBOSE = "verbose";
    internal const string VISUALSTUDIO = "visualstudio";

    public const string ILVERIFY = "ilverify";
    public const string NOILVERIFY = "noilverify";
    public const string POINTER64 = "P64";
    public const string NOPOINTER64 = "NOP64";

    internal const string PRESERVECASE = "preservecase";
    internal const string NOPRESERVECASE = "nopreservecase";
    public const string WARNING = "warning";
    public const string WARNINGS = "warnings";
    public const string ILDOC = "ildoc";
    public const string NOILDOC = "noildoc";

    internal const string ILMANIFEST = "ilmanifest";
    internal const string NOILMANIFEST = "noilmanifest";
    internal const string ILPDB = "ilpdb";
    internal const string NOILPDB = "noilpdb";
    internal const string ILASM = "ilasm";
    internal const string ILEMIT = "ilemit";
    internal const string TLOG = "tlog";
	public const string CHANGEMESSAGEDIRECTIVE = "CHANGEMESSAGE(801 S)";
	public const string CONSTANT = "constant";
    internal const string DEBUGCONSTANT = "DEBUG(1)";

    public const string ILSMARTLINKAGE = "ilsmartlinkage";
    public const string ILSMARTSERIAL = "ilsmartserial";
    public const string ILSMARTRESTRICT = "ilsmartrestrict";
    public const string ILSMARTNEST = "ilsmartnest";
    public const string ILSMARTTRIM = "ilsmarttrim";
    public const string ILSMARTANNOTATE = "ilsmartannotate";
    public const string ILCUTPREFIX = "ilcutprefix";

    public const string NOILSMARTLINKAGE = "noilsmartlinkage";
    public const string NOILSMARTSERIAL = "noilsmartserial";
    public const string NOILSMARTRESTRICT = "noilsmartrestrict";
    public const string NOILSMARTNEST = "noilsmartnest";
    public const string NOILSMARTTRIM = "noilsmarttrim";
    public const string NOILSMARTANNOTATE = "noilsmartannotate";
    public const string NOILCUTPREFIX = "noilcutprefix";

	public const string TESTCOVER = "testcover";
	public const string PROFILE = "profile";


    /// <summary>
    /// This value is static and computed once when the type initialises, because the separator is
    /// only known at run time. It is ".\Listing\" where the separator is a backslash and
    /// "./Listing/" where it is a slash. Using LISTINGDIR before its declaration works because
    /// LISTINGDIR is a constant.
    /// </summary>
    public static string LISTINGDIRRELATIVE = "." + System.IO.Path.DirectorySeparatorChar + LISTINGDIR + System.IO.Path.DirectorySeparatorChar;

    internal const string EAGEN = "EAGEN";
    internal const string EAGENXML2 = "EAGENXML2";
    /// <summary>
    /// Matches EAGEN or EAGENXML2 followed by a parenthesised quoted argument, then at most one
    /// whitespace character and an optional line break. On EAGENXML2("a.xml") followed by CR LF,
    /// the whitespace part takes the CR and the line-break part takes the LF, so the whole line
    /// ending is consumed. EAGEN is tried first and fails at the X, so the regex falls back to
    /// EAGENXML2.
    /// </summary>
    public const string EA_PATTERN = "(EAGEN|EAGENXML2)\\(\"(.)*\"\\)(\\s){0,1}(\n|\r|\r\n)?";

    public const string LISTINGDIR = "Listing";
    public const string RDFPATH = "RDFPATH";

    /// <summary>
    /// Matches int, gnt, obj or cobidy followed directly by a quoted string. The third group
    /// captures the text between the quotes, non-greedily: obj"out\a.obj" gives obj and out\a.obj.
    /// </summary>
    internal const string OUTPUT_PATTERN = "(int|gnt|obj|cobidy)(\\\"(.*?)\\\")";
    internal const string ANIM_DIRECTIVES_PATTERN = "(anim|noanim)";

    /// <summary>
    /// The trailing space is part of the value, so a substitution inserts noanim followed by a
    /// space.
    /// </summary>
    internal const string BUILD_OPTIONS_NOANIM_REPLACEMENT_PATTERN = "noanim ";
    #endregion
  }
}
