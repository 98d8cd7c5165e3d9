using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.QUADARO.Ide
{
	[Settings(49155, 5124, 0)]
	[Charset("ASCII")]
	public class QuadaRoCSVFileNotFoundException: QuadaRoInternalException
	{
		/// <summary>
		/// Keeps the missing file's name apart from the message, which passes to the base
		/// unchanged.
		/// </summary>
		public readonly string Filename;
		public QuadaRoCSVFileNotFoundException(string _filename,string _message): base(_message)
		{
			this.Filename=_filename;
		}
		static QuadaRoCSVFileNotFoundException()
		{
			QuabeVex.COBOL.Program.Control.Init(typeof(QuadaRoCSVFileNotFoundException).TypeHandle);
			for ( ; ; )
			{
			break;
			}
		}
	}
}
