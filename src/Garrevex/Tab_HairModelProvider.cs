using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_HairModelProvider
    /// </summary>
	public class Tab_HairModelProvider : DataInstance<Tab_HairModel>
	{
		
	}
}
