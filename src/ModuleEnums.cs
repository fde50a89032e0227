/// <summary>
/// Player levels at which modules open.
/// </summary>
public enum ModuleEnums
{
    /// <summary>The camp chat position button; nothing in the code gives a level, so it is open from the start.</summary>
    FUNC_CAMP = 0,
}
