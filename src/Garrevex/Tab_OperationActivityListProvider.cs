//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	/// <summary>
	/// Declares nothing itself; DataInstance&lt;Tab_OperationActivityList&gt; supplies every
	/// member.
	/// </summary>
	public class Tab_OperationActivityListProvider : DataInstance<Tab_OperationActivityList>
	{
		
	}
}
