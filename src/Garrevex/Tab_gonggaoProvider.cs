using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_gonggaoProvider
    /// </summary>
	public class Tab_gonggaoProvider : DataInstance<Tab_gonggao>
	{
		
	}
}
