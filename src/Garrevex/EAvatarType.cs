/*
 * Avatar slots: clothes is 0, weapon 1 and hair 2.
 */
namespace Garrevex
{
    public enum EAvatarType
    {
        EAvatar_Clothes = 0,
        EAvatar_Weapon = 1,
        EAvatar_Hair = 2,
    }
}
