using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_GetPathInfoProvider
    /// </summary>
	public class Tab_GetPathInfoProvider : DataInstance<Tab_GetPathInfo>
	{
		
	}
}
