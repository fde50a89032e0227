using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_HuanJingObjParamsProvider
    /// </summary>
	public class Tab_HuanJingObjParamsProvider : DataInstance<Tab_HuanJingObjParams>
	{
		
	}
}
