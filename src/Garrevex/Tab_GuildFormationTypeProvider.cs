using Garrevex;


namespace Garrevex{
	/// <summary>
    /// @class Tab_GuildFormationTypeProvider
    /// </summary>
	public class Tab_GuildFormationTypeProvider : DataInstance<Tab_GuildFormationType>
	{
		
	}
}
