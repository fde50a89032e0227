/*
 * Binds the Tab_RemoteNotification row type to the generic DataInstance base and adds nothing.
 */
namespace Garrevex
{
	public class Tab_RemoteNotificationProvider :DataInstance<Tab_RemoteNotification>
	{
	}


}
