/*
 * One box kind; GetPointBox is 0 and so default(EActTreasurePlaceBoxType).
 */
namespace Garrevex
{
    public enum EActTreasurePlaceBoxType
    {
        ActTreasurePlaceBoxType_GetPointBox = 0,
    }
}
