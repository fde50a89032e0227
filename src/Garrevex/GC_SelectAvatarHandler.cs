/*
 * Records which skin the player has selected, storing the message Id in the clothes, weapon or
 * hair slot chosen by that skin's Tab_PlayerSkinBase EquipType.
 */
using Garrevex;
using UnityEngine;

namespace Garrevex
{
    public class GC_SelectAvatarHandler
    {
        public static void Execute(object msg)
        {
            var vMsg = msg as GC_SelectAvatar;
            if (vMsg == null)
            {
                return;
            }

            var data = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vMsg.Id);
            // An Id with no table row changes nothing, and no event is fired here.
            if (data != null)
            {
                // An EquipType outside these three slots also leaves every slot unchanged.
                switch ((EAvatarType)data.EquipType)
                {
                    case EAvatarType.EAvatar_Clothes:
                        GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId = vMsg.Id;
                        break;
                    case EAvatarType.EAvatar_Weapon:
                        GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId = vMsg.Id;
                        break;
                    case EAvatarType.EAvatar_Hair:
                        GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId = vMsg.Id;
                        break;
                }
            }
        }
    }
}
