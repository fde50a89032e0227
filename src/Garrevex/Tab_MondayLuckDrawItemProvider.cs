namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_MondayLuckDrawItem rows, adding no members of its own.
    /// </summary>
    public class Tab_MondayLuckDrawItemProvider : DataInstance<Tab_MondayLuckDrawItem>
    {
    }
}
