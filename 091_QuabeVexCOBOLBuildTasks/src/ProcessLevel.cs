/*
 * Internal levels: file, class id, inherits, class control and its entries, working.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	internal enum ProcessLevel
	{
		File,
		Class_Id,
		Inherits,
		Class_Control,
		Class_Control_Entry,
		Working,
	}
}
