namespace Garrevex
{
    public enum EOpenFunctionId
    {
        ShenYu = 0,
        AnonymityQuestionnaire = 1,
    }
}
