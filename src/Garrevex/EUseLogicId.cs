namespace Garrevex
{
    public enum EUseLogicId
    {
        CostumePetFudai = 0,
        HufuCommon = 1,
    }
}
