using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_GuideTypeProvider
    /// </summary>
	public class Tab_GuideTypeProvider : DataInstance<Tab_GuideType>
	{
		
	}
}
