namespace Garrevex
{
    /// <summary>
    /// Specializes the generic DataInstance for Tab_Mail rows, adding no members.
    /// </summary>
    public class Tab_MailProvider : DataInstance<Tab_Mail>
    {
    }
}
