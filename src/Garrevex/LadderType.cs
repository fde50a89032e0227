namespace Garrevex
{
    /// <summary>CG_LadderData.LadderType of a request about one player of a ladder list.</summary>
    public enum LadderType
    {
        Three = 3,
    }
}
