//------------------------------------------------------------------------
//
// hotfix项目数据读取实现类，通过快捷键Ctrl+Alt+Q生成，因为表格数据是动态可调整的，为了方便使用以及加快开发速度，同时也不会太经常更新，所以定义是生成后固定的，
//------------------------------------------------------------------------


namespace Garrevex
{
	/// <summary>
	/// Declares no members, so everything it offers comes from DataInstance specialised to
	/// Tab_GuildDinner.
	/// </summary>
	public class Tab_GuildDinnerProvider:DataInstance<Tab_GuildDinner>
	{
	}
}
