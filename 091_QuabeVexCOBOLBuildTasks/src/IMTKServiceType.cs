/*
 * Names four service kinds: web service, REST, .NET and Java.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	public enum IMTKServiceType
	{
		WebService,
		REST,
		DotNet,
		Java
	}
}
