/*
 * Declares one method, requestStop, for asking an implementer to stop.
 */
namespace com.hp.autopassn.common.task.scheduler
{
	public interface RequestStop
	{
		void requestStop();
	}
}
