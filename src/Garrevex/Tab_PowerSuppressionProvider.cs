namespace Garrevex
{
	/// <summary>
	/// Binds Tab_PowerSuppression rows to the generic DataInstance container.
	/// </summary>
	public class Tab_PowerSuppressionProvider : DataInstance<Tab_PowerSuppression>
	{
	}
}
