/*
 * Two use logic ids, 50 and 54.
 */
namespace Garrevex
{
    public enum EUseLogicId
    {
        CostumePetFudai = 50,
        HufuCommon = 54,
    }
}
