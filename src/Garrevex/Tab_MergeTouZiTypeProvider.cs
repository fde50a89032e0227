/*
 * Binds the generic DataInstance container to Tab_MergeTouZiType rows, adding no members.
 */
namespace Garrevex
{
	public class Tab_MergeTouZiTypeProvider : DataInstance<Tab_MergeTouZiType>
	{
	}
}
