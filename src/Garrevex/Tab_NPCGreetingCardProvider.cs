/*
 * Binds Tab_NPCGreetingCard rows to the generic DataInstance container.
 */
namespace Garrevex
{
	public class Tab_NPCGreetingCardProvider : DataInstance<Tab_NPCGreetingCard>
	{
	}
}
