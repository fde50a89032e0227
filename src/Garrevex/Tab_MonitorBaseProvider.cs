namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_MonitorBase rows, adding no members.
    /// </summary>
    public class Tab_MonitorBaseProvider : DataInstance<Tab_MonitorBase>
    {
    }
}
