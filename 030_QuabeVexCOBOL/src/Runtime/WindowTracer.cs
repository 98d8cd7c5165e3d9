/*
 * Appends one line per viewed window method call to textwin.txt in the current directory. Each
 * line gives the method, then each argument as type name=value, then the return value after "+ ",
 * with points shown as X and Y.
 */
using System.IO;
using System.Text;
using QuabeVex.COBOL.Runtime.Drawing;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// The class which writes into text file and can used for debuggin purpose
	/// </summary>
	internal class WindowTracer : IRuntimeWindowViewer
	{

		internal WindowTracer()
		{
		}

		#region IRuntimeWindowViewer Members

		public void PostViewer(RuntimeWindowMethod method, object returnValue, params object[] arguments)
		{
			string fPath = @"textwin.txt";
			FileMode fMode = FileMode.Append;
			FileAccess fAccess = FileAccess.Write;
			// A missing file is created; an existing one is opened so that writes go to its end.
			if(!File.Exists(fPath))
			{
				fMode = FileMode.CreateNew;
				fAccess = FileAccess.ReadWrite;
			}
			FileStream fStrem = File.Open(fPath, fMode, fAccess);
			StreamWriter writer = new StreamWriter(fStrem);
			writer.Write(string.Format("Method : {0}", method));

			// write the arguments

			foreach(object argument in arguments)
			{
				writer.Write(string.Format("{0}={1} ", argument != null ? argument.GetType().FullName : "null", argument));
			}
			writer.Write("+ " + getInfoForArgument(returnValue));
			writer.WriteLine();
			// Closing the writer flushes the buffered line before the stream itself is closed.
			writer.Close();
			fStrem.Close();
		}

		private string getInfoForArgument(object argument)
		{
			StringBuilder builder = new StringBuilder();
			if(argument is GenericPoint)
			{
				GenericPoint point = (GenericPoint)argument;
				builder.AppendFormat("X={0}, Y={1}", point.X, point.Y);
			} else
			{
				builder.Append(argument != null ? argument.ToString() : "null");
			}
			return builder.ToString();
		}

		#endregion

	}
}
