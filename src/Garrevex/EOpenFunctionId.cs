/*
 * Two explicit function ids, 582 and 508, listed out of order.
 */
namespace Garrevex
{
    public enum EOpenFunctionId
    {
        ShenYu = 582,
        AnonymityQuestionnaire = 508,
    }
}
