using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.QUADARO.Ide
{
	[Settings(49155, 5124, 0)]
	[Charset("ASCII")]
	public class QuadaRoInternalException: Exception
	{
		/// <summary>
		/// This field hides the inherited Message property; both carry the text passed to the base.
		/// </summary>
		public readonly string Message;
		public QuadaRoInternalException(string _message): base(_message)
		{
			this.Message=_message;
		}
		static QuadaRoInternalException()
		{
			QuabeVex.COBOL.Program.Control.Init(typeof(QuadaRoInternalException).TypeHandle);
			for ( ; ; )
			{
			break;
			}
		}
	}
}
