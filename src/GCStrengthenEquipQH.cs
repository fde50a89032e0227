/*
 * Applies the server's equipment-strengthen result to the player data and tells the UI. On success
 * the reply holds either parallel lists covering many equipment components or the fields for one
 * component. The handler compares each new level with the stored one to get a level-up flag before
 * overwriting, then stores levels and experience. It fires its events only after all data is
 * stored. Failure results cancel the pending strengthen and show a tip. The no-change result only
 * overwrites the stored values.
 */
using System.Collections.Generic;
using Garrevex;
using Games.Item;

public class GCStrengthenEquipQH
{
    public static void Execute(object msg)
    {
        GC_StrengthenEquipQH_Ret serverMsg = msg as GC_StrengthenEquipQH_Ret;
        if (serverMsg == null)
        {
            return;
        }

        // Result values with no case below leave the data untouched and fire nothing.
        switch (serverMsg.Result)
        {
            case (int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_SUCCEED:
                {
                    // A non-empty ComponentList marks a batch result. An empty one means only
                    // EquipComponent, EquipLvl and EquipExp are used.
                    int len = serverMsg.ComponentList.Count;
                    if (len > 0)
                    {
                        // Ends true once any component's new level differs from its stored level.
                        bool levelUp = false;
                        PlayerData playerData = GameManager.gameManager.PlayerDataPool;

                        for (int i = 0; i < len; ++i)
                        {
                            // EquipLvlList and EquipExpList are read at the same index i, so each
                            // needs at least len entries. The comparison has to run before the
                            // store on the next lines.
                            bool levelChange = playerData.EquipStrengthenLvl[serverMsg.ComponentList[i]]
                                    != serverMsg.EquipLvlList[i];
                            if(!levelUp && levelChange)
                            {
                                levelUp = levelChange;
                            }
                            
                            playerData.EquipStrengthenLvl[serverMsg.ComponentList[i]] = serverMsg.EquipLvlList[i];
                            playerData.EquipStrengthenExp[serverMsg.ComponentList[i]] = serverMsg.EquipExpList[i];
                        }

                        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStrengthenEquipInfo, serverMsg.ComponentList, serverMsg.EquipLvlList);
                        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
                        // In the batch case the component argument is -1 and the last flag is
                        // true. The single case passes the real component and false.
                        CEventManager.Instance.FireEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, -1, levelUp, true);

                        CEventManager.Instance.FireEvent(EEventType.Event_CheckEquipStrengthenRedPoint);

                        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                    }
                    else
                    {
                        // Measured before the stored level is replaced, for the same reason as in
                        // the batch path.
                        bool levelUp = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[serverMsg.EquipComponent]
                                    != serverMsg.EquipLvl;
                        GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[serverMsg.EquipComponent] = serverMsg.EquipLvl;
                        GameManager.gameManager.PlayerDataPool.EquipStrengthenExp[serverMsg.EquipComponent] = serverMsg.EquipExp;

                        // Becomes true only when the equipped item on this component is below the
                        // level that the new strengthen row requires.
                        bool bOnlyHide = false;
                        CItemContainer item = GameManager.gameManager.PlayerDataPool.EquipPack;
                        List<CItem> pack = item.GetList();            
                        for (int i = 0; i < pack.Count; i++)
                        {
                            // Only the first equipped item on the updated component is checked,
                            // and every branch below ends the loop.
                            if (item.GetEquipComponetByGuId(pack[i].ItemGuid) == serverMsg.EquipComponent)
                            {
                                Tab_EquipSlotStrengthen Strengthen = DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(
                                    serverMsg.EquipComponent * 1000 + serverMsg.EquipLvl);
                                if (Strengthen == null)
                                {
                                    break;
                                }
                                    
                                // Items flagged IsShenZhuang compare against ShenZhuangNeedLevel.
                                // Items below Orange quality compare against LowEquipNeedLevel.
                                // All others compare against HighEquipNeedLevel.
                                if (pack[i].GetEquipAttrTab.IsShenZhuang == true)
                                {
                                    if (pack[i].GetEquipAttrTab.JieLvl < Strengthen.ShenZhuangNeedLevel)
                                    {
                                        bOnlyHide = true;
                                    }                            
                                    break;
                                }

                                if (pack[i].GetCommonItemTab.Quality < (int)ItemColor.Orange)
                                {
                                    if (pack[i].GetEquipAttrTab.JieLvl < Strengthen.LowEquipNeedLevel)
                                    {
                                        bOnlyHide = true;
                                    }
                                        
                                    break;
                                }

                                if (pack[i].GetEquipAttrTab.JieLvl < Strengthen.HighEquipNeedLevel)
                                {
                                    bOnlyHide = true;
                                }
                                    
                                break;
                            }
                        }

                        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
                        CEventManager.Instance.FireEvent(EEventType.Event_EquipListUpdate, bOnlyHide);
                        CEventManager.Instance.FireEvent(EEventType.Event_EquipInfo, -1, -1);
                        CEventManager.Instance.FireEvent<int, bool, bool>(EEventType.Event_EquipQHSuccess, serverMsg.EquipComponent, levelUp, false);

                        CEventManager.Instance.FireEvent(EEventType.Event_CheckEquipStrengthenRedPoint);

                        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                    }
                }
                break;
            // Both failure results close the pending strengthen through Event_EquipQHCancel and
            // differ only in the tip shown.
            case (int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD:
                CEventManager.Instance.FireEvent(EEventType.Event_EquipQHCancel);
                MessageTipManager.ShowTips(2149);
                break;
            case (int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_LOWQUALITY:
                CEventManager.Instance.FireEvent(EEventType.Event_EquipQHCancel);
                MessageTipManager.ShowTips(2150);
                break;
            case (int)PLAYER_STRENGTHEN_RESULT.STRENGTHEN_RESULT_FAILD_NOCHANGE:
                // Stores the values without firing any update event.
                GameManager.gameManager.PlayerDataPool.EquipStrengthenExp[serverMsg.EquipComponent] = serverMsg.EquipExp;
                GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[serverMsg.EquipComponent] = serverMsg.EquipLvl;
                break;
        }
    }
}
