using Garrevex;

/// <summary>
/// The server opens the pet panel (no fields).
/// </summary>
public class GC_OpenPetSystemHandler
{
    public static void Execute(object msg)
    {
        GC_OpenPetSystem vMsg = msg as GC_OpenPetSystem;
        if (vMsg == null)
        {
            return;
        }
        UIManager.ShowUI(EUIID.EUID_Pet);
    }
}
