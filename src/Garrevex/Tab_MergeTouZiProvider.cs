/*
 * Binds the generic DataInstance container to Tab_MergeTouZi rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MergeTouZiProvider : DataInstance<Tab_MergeTouZi>
	{
	}
}
