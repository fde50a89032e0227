//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	/// <summary>
	/// Empty body; its behavior is entirely that of DataInstance&lt;Tab_OperationActivityGift&gt;.
	/// </summary>
	public class Tab_OperationActivityGiftProvider : DataInstance<Tab_OperationActivityGift>
	{
		
	}
}
