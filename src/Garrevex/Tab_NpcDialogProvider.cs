namespace Garrevex
{
    /// <summary>
    /// Specializes DataInstance for Tab_NpcDialog rows, adding no members of its own.
    /// </summary>
    public class Tab_NpcDialogProvider : DataInstance<Tab_NpcDialog>
    {
    }
}
