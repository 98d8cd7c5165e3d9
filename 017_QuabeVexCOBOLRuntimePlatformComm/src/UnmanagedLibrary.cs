/*
 * Picks the platform library loader: on Windows each call goes to NativeDll, and anywhere else to
 * NativeSharedObject. This covers creating a library, normalising an already loaded module's file
 * name, and finding the product base directory, which NativeDll takes from the first entry of
 * COBDIR.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public sealed class UnmanagedLibrary
{
    readonly object syncObject = new object();

    internal static IUnmanagedLibrary Create(string filename)
    {
	if (RuntimePlatform.IsWindows)
	    return new NativeDll(filename);

	return new NativeSharedObject(filename);
    }

    internal static string CheckLoadedModuleFilename(string filename)
    {
	if (RuntimePlatform.IsWindows)
	    return (NativeDll.CheckLoadedModuleFilename(filename));

	return NativeSharedObject.CheckLoadedModuleFilename(filename);
    }

    internal static string GetProductBaseBin()
    {
	if (RuntimePlatform.IsWindows)
	    return NativeDll.GetProductBaseBin();

	return NativeSharedObject.GetProductBaseBin();
    }
}
