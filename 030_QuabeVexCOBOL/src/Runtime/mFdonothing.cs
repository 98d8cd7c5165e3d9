/*
 * Supplies a callable entry point that does nothing and returns 0, caching its MethodInfo so
 * LoadAndSearchAssembly can return it in place of a missing program.
 */
using System;
using System.Reflection;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime {
	
	[CLSCompliant(false)]
	[QuabeVex.COBOL.Info.Callable]
	public class mFdonothing {
		
		internal static readonly MethodInfo DoNothing;

		[QuabeVex.COBOL.Info.Callable]
		public static int _mFdonothing()
		{
			return 0;
		}
		
		static mFdonothing()
		{
			try 
			{
			    DoNothing = ReflectionUtils.GetMethod(typeof(mFdonothing), "_mFdonothing");
			}
			catch
			{
				//Ignore if this fails
			}
		} 
	}
}
