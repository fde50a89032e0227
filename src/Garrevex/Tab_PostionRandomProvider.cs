namespace Garrevex
{
	/// <summary>
	/// Binds Tab_PostionRandom rows to the generic DataInstance container.
	/// </summary>
	public class Tab_PostionRandomProvider : DataInstance<Tab_PostionRandom>
	{
	}
}
