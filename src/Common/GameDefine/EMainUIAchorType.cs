/*
 * Eight anchor types zero to seven: left, center, top and its corners, bottom and its corners.
 */
namespace Games.GlobeDefine
{
    public enum EMainUIAchorType
    {
        Type_Left = 0,
        Type_Center = 1,
        Type_Top = 2,
        Type_TopRight = 3,
        Type_TopLeft = 4,
        Type_Bottom = 5,
        TYpe_BottomRight = 6,
        Type_BottomLeft = 7,
    }
}
