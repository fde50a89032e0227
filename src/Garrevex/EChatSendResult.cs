/*
 * Chat send results: Success is 0, the default; the seven Field_ results take 1 to 7.
 */
namespace Garrevex
{
    public enum EChatSendResult
    {
        Success = 0,
        Field_Level = 1,
        Field_Vitality = 2,
        Field_Time = 3,
        Field_Guild = 4,
        Field_Team = 5,
        Field_Silence = 6,
        Field_Item = 7,
    }
}
