/// <summary>
/// The warehouse page of the JuBao window; JuBaoMainUILogic loads it, initialises it and keeps it
/// among its child components. Nothing in the code calls into it.
/// </summary>
public class JuBaoWarehouseLogic : ComponentBase
{
}
