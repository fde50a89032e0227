/*
 * Table type for Tab_FakeObject rows; all behavior comes from DataInstance.
 */
namespace Garrevex
{
	public class Tab_FakeObjectProvider : DataInstance<Tab_FakeObject>
	{
	}
}
