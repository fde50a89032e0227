namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_MopUpBase rows, adding no members of its own.
    /// </summary>
    public class Tab_MopUpBaseProvider : DataInstance<Tab_MopUpBase>
    {
    }
}
