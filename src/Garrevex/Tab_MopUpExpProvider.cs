/*
 * Binds Tab_MopUpExp rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_MopUpExpProvider : DataInstance<Tab_MopUpExp>
	{
	}
}
