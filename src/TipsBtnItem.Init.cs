/*
 * Turns one item's button-type number into the text and click behaviour of a tooltip's action
 * button. Init is the only entry point. It stores the item, writes a default label, then reads
 * ItemButtonID from the item's common table row and runs one switch on it. Plain cases pass a
 * method to SetItemUsedBtn. Gated cases first test player level, advancement ID, a FunctionOpen
 * bit or CheckUseLogic, and on failure write m_StrId and bind TipBtnOnClick. A few groups read
 * m_CommonData.UseParamList to choose the target, the skill cases write m_SkillIndex and
 * m_ShenTongIndex, and every path through the switch calls SetItemUsedBtn at most once.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// Picks the tooltip button's label and click handler from the item's ItemButtonID. Handlers
    /// named TipBtnOnClick show a hint instead of acting; before choosing that handler, the code
    /// sets m_StrId (and sometimes m_Message) to describe what the player still lacks. IDs with no
    /// case here fall through to default and leave the button without a handler from this method.
    /// </summary>
    public void Init(Tab_ItemButtonLogic m_vItemBtn, CItem vCItem)
    {
        // Keep the item before the switch, since every branch reads its table row through
        // m_SelectItem.
        m_SelectItem = vCItem;
        // Every case starts with this default label. Only a few cases overwrite it (20 and 400
        // here); the rest keep it.
        m_Lab.text = StrDictionary.GetClientDictionaryString(1662147);
        // The switch key is read through GetCommonItemTab, so that row has to be available for
        // Init to get this far. C# matches case labels by value, so the order of the cases below
        // has no effect on which one runs, and the compiler rejects a duplicate label.
        switch (m_SelectItem.GetCommonItemTab.ItemButtonID)
        {
            // Case 1 is the only case that reads player level and advancement. Its three branches
            // cover every mix of pass and fail, so a handler is always bound here unless the
            // advancement row lookup returns null.
            case 1:
                {
                    // Sets the same default string again, this time through UIManager.SetLabel.
                    // Cases 20 and 400 later write m_Lab.text directly.
                    UIManager.SetLabel(m_Lab, StrDictionary.GetClientDictionaryString(1662147));
                    // The level is read from the player data pool when Init runs. Nothing in this
                    // method reads it again afterwards.
                    int nCurLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                    // The advancement ID is compared with MinAdvRequire by plain integer ordering,
                    // so any ID at or above the minimum passes.
                    int nCurRealmID = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID;
                    // Both the level and the advancement ID must reach the item's minimums before
                    // the real use handler is attached. For example, with level 40,
                    // MinLevelRequire 50 and any realm, the level hint branch runs.
                    if (nCurLvl >= m_SelectItem.GetCommonItemTab.MinLevelRequire && nCurRealmID >= m_SelectItem.GetCommonItemTab.MinAdvRequire)
                    {
                        // When both requirements are met, the button gets the real use handler and
                        // no hint state is set.
                        SetItemUsedBtn(UsedBtnOnClick);
                    }
                    else if (nCurLvl < m_SelectItem.GetCommonItemTab.MinLevelRequire)
                    {
                        // The hint string ID goes with m_Message. Here the message is the required
                        // level formatted by GetLvlString.
                        m_StrId = 37001;
                        // Only this branch and the advancement branch below write m_Message. Every
                        // other hint path in Init writes m_StrId alone.
                        m_Message = Utils.GetLvlString(m_SelectItem.GetCommonItemTab.MinLevelRequire, true);
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                    else if (nCurRealmID < m_SelectItem.GetCommonItemTab.MinAdvRequire)
                    {
                        // The hint names the required advancement, so the name comes from that
                        // advancement's table row.
                        Tab_AdvancedBase tabAdv = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.MinAdvRequire);
                        // If the advancement row is missing, no handler is attached in this
                        // branch, and the button keeps whatever SetItemUsedBtn last assigned, if
                        // anything.
                        if (tabAdv != null)
                        {
                            // Worked case: level 60 with MinLevelRequire 50, and advancement 2
                            // with MinAdvRequire 5. The first test fails on the advancement and
                            // the second is false because 60 is not below 50, so this branch sets
                            // 37000.
                            m_StrId = 37000;
                            // The message is the advancement row's Name from the table, not a
                            // number formatted the way the level hint is.
                            m_Message = tabAdv.Name;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                    }
                }
                // Every other case in this switch that checks a requirement uses a feature flag,
                // not the level and advancement pair.
                break;
            // Cases 32–34 and 3–14 all open the skill handler. They differ only in the pair of
            // indices it reads: m_SkillIndex takes 0, 4, 3, 2 or 1, and m_ShenTongIndex takes 0, 2
            // or 3.
            case 32:
                // Set both indices before SetItemUsedBtn so the handler sees values for this item,
                // not ones left over from an earlier Init.
                m_SkillIndex = 0;
                m_ShenTongIndex = 0;
                // Only the fifteen skill cases write these two index fields. Every other item type
                // leaves them at whatever values an earlier Init stored. All fifteen bind the same
                // SkillUsedBtnOnClick, so within Init the two fields are the only thing that tells
                // these cases apart.
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 33:
                m_SkillIndex = 0;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 34:
                m_SkillIndex = 0;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            // From here the cases run in groups of three. Cases 3–5 use skill index 4, 6–8 use 3,
            // 9–11 use 2 and 12–14 use 1, and within each group the ShenTong index steps 0, 2, 3.
            // Item type 7, for example, is the middle of the second group, giving 3 and 2. No case
            // in this method sets m_ShenTongIndex to 1.
            case 3:
                m_SkillIndex = 4;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 4:
                m_SkillIndex = 4;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 5:
                m_SkillIndex = 4;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 6:
                m_SkillIndex = 3;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 7:
                m_SkillIndex = 3;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 8:
                m_SkillIndex = 3;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 9:
                m_SkillIndex = 2;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 10:
                m_SkillIndex = 2;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 11:
                m_SkillIndex = 2;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 12:
                m_SkillIndex = 1;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 13:
                m_SkillIndex = 1;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 14:
                m_SkillIndex = 1;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 15:
                // Case 15 binds with no gate, like most single-handler cases below. Only cases
                // that test a flag can fall back to TipBtnOnClick.
                SetItemUsedBtn(ShoutBtnOnClick);
                break;
            case 16:
                // Case 16 and cases 1000–1014 share the same gate and the same hint ID, 2459.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_ShenBing))
                {
                    // The CheckUseLogic result alone decides between the real handler and the
                    // hint. Neither path writes m_Message.
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    m_StrId = 2459;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 17:
                // Cases 17, 18 and 19 each bind their own handler with no check and no field
                // writes.
                SetItemUsedBtn(XunZhangBtnOnClick);
                break;
            case 18:
                SetItemUsedBtn(ItemXiLianBtnOnClick);
                break;
            case 19:
                SetItemUsedBtn(ItemQiLingBtnOnClick);
                break;
            case 20:
                // Item type 20 uses its own label instead of the default set above.
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
                // Apart from the label, this case binds its handler exactly as the plain cases do.
                SetItemUsedBtn(ItemXiangQianBtnOnClick);
                break;
            case 21:
                // Cases 21 and 44 test bit 48 of the FunctionOpen flags directly instead of going
                // through CheckUseLogic. Both show hint 1662148 when the bit is clear.
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 48))
                {
                    // With bit 48 set, case 21 binds ItemShiZhuangBtnOnClick here while case 44
                    // binds OpenShiZhuangBtnOnClick. The open path is the only thing that
                    // separates the two item types.
                    SetItemUsedBtn(ItemShiZhuangBtnOnClick);
                }
                else
                {
                    m_StrId = 1662148;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 44:
                if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 48))
                {
                    SetItemUsedBtn(OpenShiZhuangBtnOnClick);
                }
                else
                {
                    m_StrId = 1662148;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // The labels in this stretch are not in numeric order (27–31, then 37, 35, 36, then
            // 22–24). Because matching is by value, this affects only reading order, not dispatch.
            case 27:
                SetItemUsedBtn(ItemZongZiBtnOnClick);
                break;
            case 28:
                SetItemUsedBtn(ZhuHunBtnOnClick);
                break;
            case 29:
                SetItemUsedBtn(ItemRandShopItemBtnOnClick);
                break;
            case 30:
                SetItemUsedBtn(LuckyRollBtnOnClick1);
                break;
            case 31:
                SetItemUsedBtn(LuckyRollBtnOnClick2);
                break;
            case 37:
                SetItemUsedBtn(BaoYuBtnOnClick);
                break;
            case 35:
                SetItemUsedBtn(CardTreausreCommonClick);
                break;
            case 36:
                SetItemUsedBtn(CardShopCommonClick);
                break;
            case 22:
                SetItemUsedBtn(ItemHuanYiBtnOnClick);
                break;
            case 23:
                SetItemUsedBtn(ItemFriendBtnOnClick);
                break;
            case 24:
                SetItemUsedBtn(ItemCollectBtnOnClick);
                break;
            case 38:
                SetItemUsedBtn(OnBtnAcWGQiBaoItemUse);
                break;
            case 39:
                // Case 39 and case 40 below bind the same handler, and nothing in Init tells those
                // two item types apart.
                SetItemUsedBtn(HuaShenBtnOnClick);
                break;
            case 42:
                SetItemUsedBtn(EquipShenZhuangHeChengBtnOnClick);
                break;
            case 40:
                SetItemUsedBtn(HuaShenBtnOnClick);
                break;
            case 43:
                SetItemUsedBtn(CollectUnlockItemSelect);
                break;
            case 100:
                // Case 100 binds directly. It is the only ID between 44 and 200 that this switch
                // handles.
                SetItemUsedBtn(AutoFindWayBtnOnClick);
                break;
            case 200:
            case 201:
            case 202:
            case 203:
            case 299:
                {
                    // bCanJump carries the gate result out of the inner switch, so the generic
                    // handler is bound in one place after it.
                    bool bCanJump = false;
                    // Reads m_CommonData.UseParamList[0], not the item table row. This list must
                    // hold at least one entry for item types 200–203 and 299. The first parameter
                    // picks which feature the jump targets.
                    switch (m_CommonData.UseParamList[0])
                    {
                        // Parameter 171 is gated on the same FunctionOpen bit 48 as cases 21 and
                        // 44, but it uses hint 37002.
                        case 171:
                            // Worked case: UseParamList[0] is 171 and bit 48 is clear. m_StrId
                            // becomes 37002 and the hint is bound. bCanJump stays false, so the
                            // generic bind below never replaces the hint.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 48))
                            {
                                bCanJump = true;
                            }
                            else
                            {
                                m_StrId = 37002;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                            break;
                        // Parameters 46 and 158 always allow the jump, with no feature check.
                        case 46:
                            bCanJump = true;
                            break;
                        case 48:
                            // Parameter 48 tests bit 10, not bit 48. The parameter value and the
                            // bit index are separate numbers.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 10))
                            {
                                bCanJump = true;
                            }
                            else
                            {
                                m_StrId = 37003;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                            break;
                        case 92:
                            // Parameter 92 gates on bit 17 of the same FunctionOpen value.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 17))
                            {
                                bCanJump = true;
                            }
                            else
                            {
                                m_StrId = 37009;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                            break;
                        case 151:
                            // Parameter 151 gates on bit 35 and writes hint 37004 when the bit is
                            // clear.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 35))
                            {
                                bCanJump = true;
                            }
                            else
                            {
                                m_StrId = 37004;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                            break;
                        case 158:
                            bCanJump = true;
                            break;
                        // Parameter 142 binds its own handler and leaves bCanJump false, so the
                        // generic OpenUIBtnOnClick below does not replace it.
                        case 142:
                            // No flag is read for 142. Whatever the player's FunctionOpen bits,
                            // this parameter always gets JumpActivityUIBtnOnClick.
                            SetItemUsedBtn(JumpActivityUIBtnOnClick);
                            break;
                    }
                    // Only reached with bCanJump true when the parameter's gate passed. A value
                    // not listed above leaves bCanJump false and binds nothing here.
                    if (bCanJump)
                    {
                        // Parameters 46, 48, 92, 151, 158 and 171 all end here once they pass, so
                        // they share OpenUIBtnOnClick. For example, with UseParamList[0] at 48 and
                        // bit 10 set, this call binds the handler.
                        SetItemUsedBtn(OpenUIBtnOnClick);
                    }
                }
                break;
            case 204:
                // Cases 204, 206 and 207 bind with no gate. Case 205 appears much lower in the
                // switch.
                SetItemUsedBtn(OpenSevenStarPanel);
                break;
            case 206:
                SetItemUsedBtn(OpenLingYuUI);
                break;
            case 207:
                SetItemUsedBtn(OpenHuanMoUI);
                break;
            // All listed copy-scene IDs share one handler. 303 and 306 are handled separately
            // below.
            case 300:
            case 301:
            case 302:
            case 304:
            case 305:
            case 307:
            case 308:
            case 309:
            case 310:
            case 311:
            case 312:
                // Eleven IDs reach this call.
                SetItemUsedBtn(CopySceneBtnOnClick);
                break;
            case 303:
                SetItemUsedBtn(XiLianSCBtnOnClick);
                break;
            case 306:
                SetItemUsedBtn(CoinSceneBtnOnClick);
                break;
            case 400:
                // Item type 400 replaces the default label with its own string before binding.
                m_Lab.text = StrDictionary.GetClientDictionaryString(2010003);
                SetItemUsedBtn(HeChengBtnOnClick);
                break;
            case 401:
                // Cases 401 to 404 each bind their own handler with no checks.
                SetItemUsedBtn(EquipHeChengBtnOnClick);
                break;
            case 402:
                SetItemUsedBtn(TouXiangKuangBtnOnClick);
                break;
            case 403:
                SetItemUsedBtn(DuiHuaPaoBtnOnClick);
                break;
            case 404:
                SetItemUsedBtn(GoldPetEquipHeChengBtnOnClick);
                break;
            case 500:
            case 501:
            case 502:
            case 503:
            case 504:
            case 505:
            case 506:
            case 507:
            case 508:
            case 509:
            case 510:
                {
                    // UseParamList[1] chooses the star-soul sub-feature, so this list needs at
                    // least two entries for item types 500–510. The four checks are separate ifs
                    // on one value, so at most one of them matches.
                    if (m_CommonData.UseParamList[1] == 1)
                    {
                        // Worked case: with UseParamList[1] equal to 1 and ID_StarSoul_GanWu open,
                        // StarSoulBtnOnClick is bound. With that flag closed, m_StrId becomes
                        // 37007 and the hint is bound instead.
                        if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_GanWu))
                        {
                            SetItemUsedBtn(StarSoulBtnOnClick);
                        }
                        else
                        {
                            // Only sub-types 1, 3 and 4 write a hint ID, and each uses its own
                            // number: 37007, 37005 and 37006.
                            m_StrId = 37007;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                    }

                    // Sub-type 2 has no else branch. When its feature is closed, no hint is set
                    // and the button gets no handler from this block.
                    if (m_CommonData.UseParamList[1] == 2)
                    {
                        if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_XingJue))
                        {
                            SetItemUsedBtn(StarSoulBtnOnClick);
                        }
                    }

                    // Sub-type 3 gates on ID_StarSoul_TianGang and sub-type 4 below gates on
                    // ID_StarSoul_TianXiang. Every sub-type that passes its gate binds the same
                    // StarSoulBtnOnClick.
                    if (m_CommonData.UseParamList[1] == 3)
                    {
                        if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_TianGang))
                        {
                            SetItemUsedBtn(StarSoulBtnOnClick);
                        }
                        else
                        {
                            m_StrId = 37005;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                    }

                    // A second parameter outside 1 to 4, such as 0 or 5, skips all four blocks, so
                    // this case leaves the button without a handler from Init.
                    if (m_CommonData.UseParamList[1] == 4)
                    {
                        if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_TianXiang))
                        {
                            SetItemUsedBtn(StarSoulBtnOnClick);
                        }
                        else
                        {
                            m_StrId = 37006;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                    }
                }
                break;
            case 600:
            case 601:
            case 602:
                // Cases 600–604 all depend on the pet feature flag and share hint 37009. The same
                // ID is also used for parameter 92 above.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_Pet_Btn))
                {
                    // Cases 600–602 share PetBtnOnClick. Cases 603 and 604 keep the same gate and
                    // hint but bind their own handlers.
                    SetItemUsedBtn(PetBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 603:
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_Pet_Btn))
                {
                    SetItemUsedBtn(ZuoJiShouHunBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 604:
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_Pet_Btn))
                {
                    SetItemUsedBtn(ZuoJiJiNengBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 605:
                // Avatar items show hint 37002 when the feature is closed. The same ID is used for
                // parameter 171.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_Avatar_Btn))
                {
                    SetItemUsedBtn(FittingPetBtnOnClick);
                }
                else
                {
                    m_StrId = 37002;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 700:
                // Blood items 700–702 use different feature flags but share hint 37010.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_Blood_Btn))
                {
                    // Case 700 checks ID_Blood_Btn, while 701 and 702 check ID_DestinyBloodBtn.
                    // Because the flags differ, one group can be open while the other still shows
                    // hint 37010.
                    SetItemUsedBtn(BloodLevelUpBtnOnClick);
                }
                else
                {
                    m_StrId = 37010;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 701:
            case 702:
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_DestinyBloodBtn))
                {
                    // Item types 701 and 702 share BloodMixBtnOnClick.
                    SetItemUsedBtn(BloodMixBtnOnClick);
                }
                else
                {
                    m_StrId = 37010;
                    SetItemUsedBtn(TipBtnOnClick);
                } break;
            case 800:
            case 801:
            case 802:
                // Cases 800–802 share one handler with no gate, and 803 binds its own.
                SetItemUsedBtn(WorldBossBtnClick);
                break;
            case 803:
                SetItemUsedBtn(OnYiLuoZhanJingBtnClick);
                break;
            case 900:
                // Each ID in the 900 range binds a separate handler with no feature check.
                SetItemUsedBtn(XunBaoBtnOnClick);
                break;
            case 901:
                SetItemUsedBtn(RuneXunbaoBtnOnClick);
                break;
            case 902:
                SetItemUsedBtn(EquipXunBaoBtnOnClick);
                break;
            case 903:
                SetItemUsedBtn(ShenpuXunBaoBtnOnClick);
                break;
            case 905:
                SetItemUsedBtn(ChaoFanXunBaoBtnOnClick);
                break;
            case 906:
                SetItemUsedBtn(HuaShenXunBaoBtnOnClick);
                break;
            case 907:
                SetItemUsedBtn(LingBaoXunBaoBtnOnClick);
                break;
            case 908:
                SetItemUsedBtn(ZhanHunXunBaoBtnOnClick);
                break;
            case 904:
                // Case 904 is listed after 908, which changes nothing at runtime.
                SetItemUsedBtn(WishStarBtnOnClick);
                break;
            case 1000:
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1005:
            case 1006:
            case 1007:
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1014:
                // Cases 1000–1014 check ID_ShenBing, while 1015–1032 check ID_ZhuShen with a
                // different hint. Both groups still open ShenBingBtnOnClick when allowed.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_ShenBing))
                {
                    // Fifteen IDs, 1000 through 1014, reach this check.
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    m_StrId = 2459;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1027:
            case 1028:
            case 1029:
            case 1030:
            case 1031:
            case 1032:
                // Example: item type 1020 with ID_ZhuShen closed sets m_StrId to 2002345 and binds
                // the hint. Type 1010 in the same state would instead depend on ID_ShenBing.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_ZhuShen))
                {
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    // This hint serves all eighteen IDs from 1015 to 1032.
                    m_StrId = 2002345;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;

            case 1101:
                // Case 1101 uses the GanWu star-soul flag, but 1102 and 1103 use the general
                // StarSoul button flag. All three show hint 37007.
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_GanWu))
                {
                    SetItemUsedBtn(SuiCongJingPoBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 1102:
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_Btn))
                {
                    SetItemUsedBtn(SuiCongShenHunBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 1103:
                if (CheckUseLogic(Garrevex.EFunctionOpenID.ID_StarSoul_Btn))
                {
                    SetItemUsedBtn(SuiCongJingYanDanBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Cases 1104 and 2801–2805 bind directly with no feature check.
            case 1104:
                SetItemUsedBtn(SuiCongShuiPianBtnOnClick);
                break;
            case 2801:
                SetItemUsedBtn(SuiCongKuoZhanKaOnClick);
                break;
            case 2802:
                SetItemUsedBtn(SuiCongJiBanOnClick);
                break;
            case 2805:
                SetItemUsedBtn(SuiCongQiShenOnClick);
                break;
            case 1105:
                // Cases 1105 and 1106 bind directly. IDs 1107–1111 and 1113–1114 come further
                // down, and 1112 has no case, so it takes the default path.
                SetItemUsedBtn(VipProbationOnClick);
                break;
            case 1106:
                SetItemUsedBtn(GiftsOnClick);
                break;
            case 25:
                // Cases 25 and 26 sit here out of numeric order and bind with no gate.
                SetItemUsedBtn(GuildBossItemBtnOnClick);
                break;
            case 26:
                SetItemUsedBtn(TianFuBtnClick);
                break;
            case 1200:
                // The job-change handlers are spread over 1200, 1201, 1202 and 41. Case 41 is
                // listed among them even though its number is far lower.
                SetItemUsedBtn(ChangJobBtnOnClick);
                break;
            case 1201:
                SetItemUsedBtn(ChangeJob5BtnOnClick);
                break;
            case 1202:
                SetItemUsedBtn(ChangeJob6BtnOnClick);
                break;
            case 41:
                SetItemUsedBtn(ChangeJob7BtnOnClick);
                break;
            case 1107:
                SetItemUsedBtn(ShowChangeMenPaiUI);
                break;
            case 1108:
                SetItemUsedBtn(ShowShenShouAddSelectCountPanel);
                break;
            case 1109:
                SetItemUsedBtn(ShowChangeNameUI);
                break;
            case 1110:
                SetItemUsedBtn(ShowArtifactLevelUpUI);
                break;
            case 1111:
                SetItemUsedBtn(ShowArtifactUI);
                break;
            case 1300:
                // From here to the end of the switch, no case writes m_StrId, m_Message or the
                // skill index fields. Each case only binds a handler.
                SetItemUsedBtn(BenYuanHeChengBtnOnClick);
                break;
            case 1301:
                SetItemUsedBtn(BenYuanStepUpBtnOnClick);
                break;
            case 1400:
                SetItemUsedBtn(LingBaoItemDecompose);
                break;
            case 1401:
                SetItemUsedBtn(LingBaoItemSelect);
                break;
            case 1402:
                SetItemUsedBtn(LingBaoQiLingItemSelect);
                break;
            case 1500:
                SetItemUsedBtn(FlowerBtnOnClick);
                break;
            case 1501:
                SetItemUsedBtn(MarryXinWuBtnOnClick);
                break;
            case 1600:
                SetItemUsedBtn(QiLingQHBtnOnClick);
                break;
            case 1601:
                SetItemUsedBtn(SanShengQHBtnOnClick);
                break;
            case 1602:
                // Cases 1602–1611 map in order to ShengLingJieBtnOnClick_0 through _9, so item
                // type 1602 + n uses suffix n. For example, 1605 gets _3.
                SetItemUsedBtn(ShengLingJieBtnOnClick_0);
                break;
            case 1603:
                SetItemUsedBtn(ShengLingJieBtnOnClick_1);
                break;
            case 1604:
                SetItemUsedBtn(ShengLingJieBtnOnClick_2);
                break;
            case 1605:
                SetItemUsedBtn(ShengLingJieBtnOnClick_3);
                break;
            case 1606:
                SetItemUsedBtn(ShengLingJieBtnOnClick_4);
                break;
            case 1607:
                SetItemUsedBtn(ShengLingJieBtnOnClick_5);
                break;
            case 1608:
                SetItemUsedBtn(ShengLingJieBtnOnClick_6);
                break;
            case 1609:
                SetItemUsedBtn(ShengLingJieBtnOnClick_7);
                break;
            case 1610:
                SetItemUsedBtn(ShengLingJieBtnOnClick_8);
                break;
            case 1611:
                SetItemUsedBtn(ShengLingJieBtnOnClick_9);
                break;
            case 3200:
            case 3201:
                // Both 3200 and 3201 go to the same handler.
                SetItemUsedBtn(RealmPracticeItemSelect);
                break;
            case 3301:
            case 3302:
            case 3303:
            case 3304:
                // Cases 3301–3304 share one handler. The item itself is still reachable through
                // m_SelectItem, which Init stored before the switch.
                SetItemUsedBtn(OnBtnAcTreasHuntItemUse);
                break;
            case 205:
                // Case 205 is placed here, away from 204 and 206, with no effect on matching.
                SetItemUsedBtn(OpenHuiJiUI);
                break;
            case 1113:
                SetItemUsedBtn(OnBtnChangeGuildName);
                break;
            case 1114:
                SetItemUsedBtn(OnBtnCreateGuild);
                break;
            case 4000:
                SetItemUsedBtn(OnBtnShouHuangXi);
                break;
            case 3700:
                SetItemUsedBtn(JiLingAddAttr);
                break;
            case 2400:
                // The LingGang cases cover 2400 and 2402–2408. ID 2401 has no case and takes the
                // default path.
                SetItemUsedBtn(OnLingGangFenJieBtnClick);
                break;
            case 2405:
                SetItemUsedBtn(OnLingGangTrainBtnClick);
                break;
            case 2406:
                SetItemUsedBtn(OnLingGangSetupBtnClick);
                break;
            case 2407:
                SetItemUsedBtn(OnLingGangResetSkillBtnClick);
                break;
            // Cases 2402–2404 share one handler, which therefore has to tell the items apart
            // itself.
            case 2402:
                SetItemUsedBtn(OnLingGangXuLing);
                break;
            case 2403:
                SetItemUsedBtn(OnLingGangXuLing);
                break;
            case 2404:
                SetItemUsedBtn(OnLingGangXuLing);
                break;
            case 2408:
                SetItemUsedBtn(OnLingGangZhiXinBtnClcik);
                break;
            case 1700:
                SetItemUsedBtn(PeiShiUsedBtnOnClick);
                break;
            case 1810:
                // Cases 1810–1818 map in order to JieSoulBtnOnClick_0 through _8. For example,
                // 1814 binds _4.
                SetItemUsedBtn(JieSoulBtnOnClick_0);
                break;
            case 1811:
                SetItemUsedBtn(JieSoulBtnOnClick_1);
                break;
            case 1812:
                SetItemUsedBtn(JieSoulBtnOnClick_2);
                break;
            case 1813:
                SetItemUsedBtn(JieSoulBtnOnClick_3);
                break;
            case 1814:
                SetItemUsedBtn(JieSoulBtnOnClick_4);
                break;
            case 1815:
                SetItemUsedBtn(JieSoulBtnOnClick_5);
                break;
            case 1816:
                SetItemUsedBtn(JieSoulBtnOnClick_6);
                break;
            case 1817:
                SetItemUsedBtn(JieSoulBtnOnClick_7);
                break;
            case 1818:
                SetItemUsedBtn(JieSoulBtnOnClick_8);
                break;
            case 1900:
                SetItemUsedBtn(BlessingBtnOnClick);
                break;
            case 4100:
                SetItemUsedBtn(DianCuiLian);
                break;
            case 2000:
                SetItemUsedBtn(XingHunLevelUpBtnOnClick);
                break;
            case 1850:
                // Cases 1850–1853 follow the same offset rule: 1850 + n binds
                // JieYuanCompoundBtnOnClick_n.
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_0);
                break;
            case 1851:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_1);
                break;
            case 1852:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_2);
                break;
            case 1853:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_3);
                break;
            case 2001:
                SetItemUsedBtn(ItemZhuanJingBtnOnClick);
                break;
            case 2002:
                SetItemUsedBtn(ItemZhuanJingResetBtnOnClick);
                break;
            case 2003:
                SetItemUsedBtn(KneadFaceBtnOnClick);
                break;
            case 3002:
                SetItemUsedBtn(EquipQuickChangePanelBtnOnClick);
                break;
            case 3100:
            case 3101:
            case 3102:
            case 3103:
            case 3104:
            case 3105:
                // IDs 3100 through 3105 all reach this handler.
                SetItemUsedBtn(OnMingHunLevelUItemClick);
                break;
            case 3106:
            case 3107:
            case 3108:
                SetItemUsedBtn(OnChuiLianItemClick);
                break;
            case 3109:
            case 3110:
            case 3111:
            case 3150:
            case 3151:
            case 3152:
            case 3153:
            case 3154:
            case 3155:
            case 3156:
            case 3157:
                // This group joins 3109–3111 with 3150–3157, so two separate runs of IDs bind the
                // same handler.
                SetItemUsedBtn(OnPeiYuanItemClick);
                break;
            case 3120:
            case 3121:
            case 3122:
            case 3123:
            case 3124:
            case 3125:
            case 3126:
            case 3127:
                SetItemUsedBtn(OnMingHunZhuItemClick);
                break;
            case 3130:
            case 3131:
            case 3132:
            case 3133:
            case 3134:
            case 3135:
            case 3136:
            case 3137:
            case 3138:
                SetItemUsedBtn(OnMingHunGalaxyItemClick);
                break;
            case 3160:
            case 3161:
            case 3162:
            case 3163:
            case 3164:
            case 3165:
            case 3166:
            case 3167:
            case 3168:
                SetItemUsedBtn(OnMingYuanGalaxyItemClick);
                break;
            case 3112:
            case 3140:
            case 3141:
            case 3142:
            case 3143:
            case 3144:
            case 3145:
            case 3146:
            case 3147:
            case 3148:
                // ID 3112 is grouped with 3140–3148, not with its numeric neighbours 3109–3111,
                // which bind a different handler above.
                SetItemUsedBtn(OnMingHunSpiritItemClick);
                break;
            case 3180:
            case 3181:
            case 3182:
            case 3183:
            case 3184:
            case 3185:
            case 3186:
            case 3187:
            case 3188:
                // IDs 3180–3188 follow the same nine-ID layout as 3160–3168 above but bind a
                // different handler.
                SetItemUsedBtn(OnMingYuanSpiritItemClick);
                break;
            case 3401:
                // Cases 3401–3407 each bind their own handler, and 3408 and 3409 have no case.
                SetItemUsedBtn(OnBtnAcWarPetLevelUp);
                break;
            case 3402:
                SetItemUsedBtn(OnBtnAcWarPetTianFu);
                break;
            case 3403:
                SetItemUsedBtn(OnBtnAcWarPetSkill);
                break;
            case 3404:
                SetItemUsedBtn(OnBtnAcWarPetDecomposes);
                break;
            case 3405:
                SetItemUsedBtn(OnBtnAcWarPetEvolve);
                break;
            case 3406:
                SetItemUsedBtn(OnBtnAcWarPetTacticalLevelUp);
                break;
            case 3407:
                SetItemUsedBtn(OnBtnAcWarPetTacticalLanWei);
                break;
            case 3410:
                // The compound handlers are not in ID order. 3410 gets _0, 3411 binds a separate
                // star handler, then 3412–3415 get _1 through _4.
                SetItemUsedBtn(OnBtnWarPetCompoundClick_0);
                break;
            case 3411:
                SetItemUsedBtn(OnBtnWarPetStarUpgradeClick);
                break;
            case 3412:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_1);
                break;
            case 3413:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_2);
                break;
            case 3414:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_3);
                break;
            case 3415:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_4);
                break;
            case 3500:
                // Cases 3500–3504 each bind their own handler. 3501 and 3503 bind two different
                // handlers whose names differ only by a trailing 2.
                SetItemUsedBtn(OnBtnSoulPanelClick);
                break;
            case 3501:
                SetItemUsedBtn(OnBtnSoulLevelUpPanelClick);
                break;
            case 3502:
                SetItemUsedBtn(OnBtnSoulJieUpPanelClick);
                break;
            case 3503:
                SetItemUsedBtn(OnBtnSoulLevelUpPanelClick2);
                break;
            case 3504:
                SetItemUsedBtn(SoulPowerCompoundBtnOnClick);
                break;
            case 3600:
            case 3601:
            case 3602:
            case 3603:
            case 3604:
            case 3605:
            case 3606:
            case 3607:
            case 3608:
            case 3609:
            case 3610:
            case 3611:
            case 3612:
            case 3613:
            case 3614:
            case 3615:
            case 3616:
            case 3617:
            case 3618:
            case 3619:
            case 3620:
            case 3621:
            case 3622:
            case 3623:
                // Every card expansion ID in 3600–3623 goes to the same handler.
                SetItemUsedBtn(CardExpandItemBtnOnClick);
                break;
            case 4101:
                // Case 4101 sits here after the 3600 block, while 4100 is bound earlier in the
                // switch.
                SetItemUsedBtn(DiaGongZhen);
                break;
            case 5000:
            case 5001:
            case 5002:
            case 5003:
            case 5004:
                // Cases 5000–5004 share one handler.
                SetItemUsedBtn(ShenWangDianItemSelect);
                break;
            case 6001:
                // Cases 6001–6006 each bind a separate handler and are the last numbered cases
                // before default.
                SetItemUsedBtn(JumpToMiJuan);
                break;
            case 6002:
                SetItemUsedBtn(JumpToMiBao);
                break;
            case 6003:
                SetItemUsedBtn(JumpToQiYuanBaoGe);
                break;
            case 6004:
                SetItemUsedBtn(JumpToXinWuDuiHuan);
                break;
            case 6005:
                SetItemUsedBtn(OpenLongHunUI);
                break;
            case 6006:
                SetItemUsedBtn(OpenRongYaoSuitUI);
                break;


            // Any ID not listed here returns without binding a handler. The button keeps only the
            // default label set at the top.
            default:
                // On this path m_SkillIndex, m_ShenTongIndex, m_StrId and m_Message keep any
                // values from an earlier Init, because none of them is written here.
                break;
        }
    }
}
