namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_MondayLuckDrawBase rows, adding no members of its own.
    /// </summary>
    public class Tab_MondayLuckDrawBaseProvider : DataInstance<Tab_MondayLuckDrawBase>
    {
    }
}
