namespace Garrevex
{
	/// <summary>
	///  IDataInstanceProvider实现类
	/// </summary>
	public class Tab_ActivityAncientSealSearchProvider : DataInstance<Tab_ActivityAncientSealSearch>
	{
	}
}
