using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_GuideBaseProvider
    /// </summary>
	public class Tab_GuideBaseProvider : DataInstance<Tab_GuideBase>
	{
		
	}
}
