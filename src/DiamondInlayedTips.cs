/*
 * Fills the gem section of an equipment tooltip: one row per socket, showing the inlaid gem's
 * name, icon and attribute lines, or an empty or locked marker. Init first finds the socket-set
 * row for the equipment's equip point, then reads one gem item id per socket (GetSlotArray) and
 * puts the sockets into display order (GetSortedSlotList). It then fills the five socket widgets
 * in that order, stacks them downward and moves the separator lines to the bottom. Along the way
 * it adds up ContentHeight and AddCombatPower for the caller to read. Awake must run before Init,
 * because Awake binds the widgets from the attribute list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
using Games.GlobeDefine;
using Games;
using System.Linq;
using System.Text;

public class DiamondInlayedTips : ComponentBase
{
    /// <summary>
    /// The five socket widgets are filled in display order by Init, and each is moved below the
    /// first one. Each must have children named Grid, ItemIcon and Lock.
    /// </summary>
    public GameObject m_Diamond1;
    public GameObject m_Diamond2;
    public GameObject m_Diamond3;
    public GameObject m_Diamond4;
    public GameObject m_Diamond5;
    public GameObject m_prfbPropertyLineLabel;
    public GameObject m_Line;
    /// <summary>
    /// Init moves this line to the bottom together with m_Line, but CloseLine hides only m_Line.
    /// </summary>
    GameObject m_HideLine;

    InlayData inlayData;

    /// <summary>
    /// Init resets this to 28, adds the heights of the stacked socket rows, and sets it to 0 when
    /// no socket is listed.
    /// </summary>
    public float ContentHeight { get; set; }

    /// <summary>
    /// Reset on each Init, then raised by MyUtility.CalcCombatPowerByAdd for every shown attribute
    /// line of every inlaid gem.
    /// </summary>
    public float AddCombatPower { get; set; }

    public override void Awake()
    {
        // 设置属性
        SetAttributes();
    }

    private void SetAttributes()
    {
        // 获得资源。
        AttributeList attribute = GetAttrList();
        m_Diamond1 = attribute.m_lstGameObj[0];
        m_Diamond2 = attribute.m_lstGameObj[1];
        m_Diamond3 = attribute.m_lstGameObj[2];
        m_Diamond4 = attribute.m_lstGameObj[3];
        // The fifth socket comes from entry 7, while entries 4 to 6 are the label prefab and the
        // two lines. The attribute list on the prefab must keep this order.
        m_Diamond5 = attribute.m_lstGameObj[7];
        m_prfbPropertyLineLabel = attribute.m_lstGameObj[4];
        m_Line = attribute.m_lstGameObj[5];
        m_HideLine = attribute.m_lstGameObj[6];
    }

    /// <summary>
    /// 初始化宝石相关的提示。
    /// </summary>
    /// <param name="vEquipItem">装备数据</param>
    /// <param name="bIsCompare">是否是比较装备而存在的</param>
    /// <param name="nVipLvl_Other">其他玩家的Vip等级，如果为0表示不存在这个值</param>
    public void Init(CItem vEquipItem, bool bIsCompare = false, int nVipLvl_Other = 0, ShowItem OtherItem = null)
    {
        // 28 is the fixed starting height before any socket rows are added.
        ContentHeight = 28f;
        AddCombatPower = 0f;
        inlayData = GameManager.gameManager.PlayerDataPool.InlayData;

        int nEquipPoint = inlayData.AdjustEquipPoint(vEquipItem);
        Garrevex.Tab_DiamondSet rDiamondSetTable = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
        // With no socket-set row the method returns early. Height stays 28, power stays 0, and the
        // widgets keep whatever a previous Init left in them.
        if (rDiamondSetTable == null)
        {
            return;
        }

        List<int> lstSlot;
        // lstSlot holds one gem item id per socket index, with 0 meaning empty. It can come back
        // null.
        GetSlotArray(vEquipItem, nEquipPoint, OtherItem, out lstSlot);

        int index = 0;
        // The array has SlotNum entries, and at least five, since five are always written.
        GameObject[] diamondObjArr = new GameObject[Math.Max(rDiamondSetTable.SlotNum, 5)];
        diamondObjArr[index++] = m_Diamond1;
        diamondObjArr[index++] = m_Diamond2;
        diamondObjArr[index++] = m_Diamond3;
        diamondObjArr[index++] = m_Diamond4;
        diamondObjArr[index++] = m_Diamond5;
        Tab_CommonItem comItem = null;
        Garrevex.Tab_DiamondBase comDiamond = null;
        int totalProLang = 0;
        GrayUISprite iconSprite;
        UIGrid slotGrid;
        UILabel aUILabel = null;
        GameObject aLabelObj, slotObj;
        // A missing slot array is treated as five empty sockets.
        if (lstSlot == null)
        {
            lstSlot = new List<int>();
            for (int i = 0; i < 5; ++i)
            {
                lstSlot.Add(0);
            }
        }
        List<KeyValuePair<int, int>> list = null;
        // An item that is not another player's and is not found in the player's equip pack (-1) is
        // handled like a compared item.
        if (OtherItem == null && GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid) == -1)
        {
            bIsCompare = true;
        }
        // The non-short-circuit | evaluates both operands. For a negative guid or a compared item,
        // five zero ids are passed in, so every unlocked socket shows as empty instead of showing
        // the player's current gems.
        if (vEquipItem.ItemGuid < 0 | bIsCompare)
        {
            List<int> newSolt = new List<int>();
            for (int i = 0; i < 5; ++i)
            {
                newSolt.Add(0);
            }
            list = GetSortedSlotList(vEquipItem, nEquipPoint, null, newSolt, nVipLvl_Other);
        }
        else
        {
            list = GetSortedSlotList(vEquipItem, nEquipPoint, null, lstSlot, nVipLvl_Other);
        }
        StringBuilder stringBuilder = new StringBuilder();
        int cyc = list.Count;
        float PropertySideHeight = 0f;
        // If the sorted list is empty, the else branch hides the whole widget.
        if (cyc > 0)
        {
            for (index = 0; index < cyc; ++index)
            {
                slotObj = diamondObjArr[index];
                slotGrid = slotObj.transform.Find("Grid").GetComponent<UIGrid>();
                iconSprite = slotObj.transform.Find("ItemIcon").GetComponent<GrayUISprite>();
                // Label children are reused across calls rather than destroyed, so all of them are
                // hidden first. Labels from an earlier item would otherwise stay visible.
                for (int i = 0; i < slotGrid.transform.childCount; ++i)
                {
                    slotGrid.transform.GetChild(i).gameObject.SetActive(false);
                }

                // The Key is the socket index, so the unlock check uses the real socket even after
                // reordering.
                if (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, list[index].Key, null, nVipLvl_Other))   //已解锁，但可能没镶
                {
                    ++totalProLang;
                    diamondObjArr[index].transform.Find("Lock").gameObject.SetActive(false);

                    if (list[index].Value != 0)//是否镶了
                    {
                        comItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(list[index].Value);
                        // The gem row is looked up by item id only when the item row exists, so an
                        // unknown item id skips the socket.
                        comDiamond = comItem != null ? DataInstance<Tab_DiamondBase>.Instance.GetDataById(comItem.Id) : null;
                        if (comItem != null && comDiamond != null)
                        {
                            // Child 0 of the grid is always the gem-name label, and children 1 and
                            // up hold the attribute lines, which is why the loop below uses i + 1.
                            if (slotGrid.transform.childCount == 0)
                            {
                                aLabelObj = NGUITools.AddChild(slotGrid.gameObject, m_prfbPropertyLineLabel);
                            }
                            else
                            {
                                aLabelObj = slotGrid.transform.GetChild(0).gameObject;
                            }
                            aLabelObj.SetActive(true);
                            aUILabel = aLabelObj.GetComponent<UILabel>();
                            aUILabel.text = comItem.Name;
                            iconSprite.gameObject.SetActive(true);
                            // This takes the hundred-thousands digit of the item id. For example,
                            // 2105003 % 1000000 is 105003, and 105003 / 100000 is 1, so the second
                            // sprite and the red colour are used. Only a 0 digit gives the green
                            // style.
                            if (comItem.Id % 1000000 / 100000 == 0)
                            {
                                iconSprite.spriteName = "tipicon_11";
                                aUILabel.color = Utils.GetColorByString("34BA45");
                            }
                            else
                            {
                                iconSprite.spriteName = "tipicon_12";
                                aUILabel.color = Utils.GetColorByString("F93F4C");
                            }

                            // Attribute slots whose id is -1 are skipped. They get no label and
                            // add no power.
                            int proCnt = inlayData.GetPropertyCount(comDiamond);

                            for (int i = 0; i < proCnt; ++i)
                            {
                                if (comDiamond.AttributeIDList[i] != -1)
                                {
                                    if (i + 1 < slotGrid.transform.childCount)
                                    {
                                        aLabelObj = slotGrid.transform.GetChild(i + 1).gameObject;
                                    }
                                    else
                                    {
                                        aLabelObj = NGUITools.AddChild(slotGrid.gameObject, m_prfbPropertyLineLabel);
                                    }
                                    aLabelObj.SetActive(true);

                                    aUILabel = aLabelObj.GetComponent<UILabel>();

                                    stringBuilder.Remove(0, stringBuilder.Length);
                                    string proName = StrDictionary.GetClientDictionaryString(comDiamond.AttributeIDList[i]);

                                    stringBuilder.Remove(0, stringBuilder.Length);
                                    // The line reads as name+value. The value is first passed
                                    // through Utils.GetTeQuanAttrValue with the BaoShi privilege
                                    // tag, then formatted for its property type.
                                    stringBuilder.Append(proName).Append("+").Append(UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)comDiamond.AttributeIDList[i], comDiamond.AttributeValueList[i], EPrivilegeTagType.BaoShi), (EPropertyType)comDiamond.AttributeIDList[i]));

                                    aUILabel.text = stringBuilder.ToString();
                                    // Combat power is computed from the raw table value, not from
                                    // the privilege-adjusted value that is displayed.
                                    AddCombatPower += MyUtility.CalcCombatPowerByAdd(comDiamond.AttributeValueList[i], comDiamond.AttributeIDList[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unlocked but empty socket shows a single grey label from dictionary
                        // entry 1667110 and no icon.
                        if (slotGrid.transform.childCount > 0)
                        {
                            aLabelObj = slotGrid.transform.GetChild(0).gameObject;
                        }
                        else
                        {
                            aLabelObj = NGUITools.AddChild(slotGrid.gameObject, m_prfbPropertyLineLabel);
                        }
                        aLabelObj.SetActive(true);
                        aUILabel = aLabelObj.GetComponent<UILabel>();
                        aUILabel.text = StrDictionary.GetClientDictionaryString(1667110);
                        UIManager.SetLabelColor(aUILabel, "[d8e4e5]");
                        iconSprite.gameObject.SetActive(false);
                    }
                    // Each shown socket sits below the first socket's position by the height
                    // already used. For example, if the first socket has three active labels and
                    // cellHeight is 30, the next socket is placed 90 lower.
                    diamondObjArr[index].transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, PropertySideHeight);
                }
                else if (list[index].Key == 3)//7.0孔位要显示 
                {
                    if (slotGrid.transform.childCount > 0)
                    {
                        aLabelObj = slotGrid.transform.GetChild(0).gameObject;
                    }
                    else
                    {
                        aLabelObj = NGUITools.AddChild(slotGrid.gameObject, m_prfbPropertyLineLabel);
                    }
                    aLabelObj.SetActive(true);
                    aUILabel = aLabelObj.GetComponent<UILabel>();
                    aUILabel.text = StrDictionary.GetClientDictionaryString(1667110);
                    aLabelObj.transform.Find("V5Label").gameObject.SetActive(true);
                    aLabelObj.transform.Find("V7Label").gameObject.SetActive(false);
                    diamondObjArr[index].transform.Find("Lock").gameObject.SetActive(true);
                    UIManager.SetLabelColor(aUILabel, "[c4c4c4FF]");
                    iconSprite.gameObject.SetActive(false);
                    diamondObjArr[index].transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, PropertySideHeight);
                }
                else if (list[index].Key == 4)//8.0孔位要显示 
                {
                    if (slotGrid.transform.childCount > 0)
                    {
                        aLabelObj = slotGrid.transform.GetChild(0).gameObject;
                    }
                    else
                    {
                        aLabelObj = NGUITools.AddChild(slotGrid.gameObject, m_prfbPropertyLineLabel);
                    }
                    aLabelObj.SetActive(true);
                    aUILabel = aLabelObj.GetComponent<UILabel>();
                    aUILabel.text = StrDictionary.GetClientDictionaryString(1667110);
                    aLabelObj.transform.Find("V5Label").gameObject.SetActive(false);
                    aLabelObj.transform.Find("V7Label").gameObject.SetActive(true);
                    diamondObjArr[index].transform.Find("Lock").gameObject.SetActive(true);
                    UIManager.SetLabelColor(aUILabel, "[c4c4c4FF]");
                    iconSprite.gameObject.SetActive(false);
                    diamondObjArr[index].transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, PropertySideHeight);
                }
                else
                {
                    // Every other locked socket is hidden. Hidden sockets add no height below.
                    diamondObjArr[index].SetActive(false);
                }

                // A socket's height is its number of active label children times the grid cell
                // height, and only active sockets count.
                if (diamondObjArr[index].activeSelf)
                {
                    for (int i = 0; i < slotGrid.transform.childCount; i++)
                    {
                        if (slotGrid.transform.GetChild(i).gameObject.activeSelf)
                        {
                            PropertySideHeight += slotGrid.cellHeight;
                        }
                    }
                }
                slotGrid.Reposition();
            }

            PropertySideHeight -= 10f;
            PropertySideHeight += 10f;

            // The total height is the base of 28 plus the stacked socket rows. The lines are then
            // placed at that depth.
            ContentHeight += PropertySideHeight;
            m_Line.transform.localPosition = new Vector3(0, -ContentHeight, 0);
            m_HideLine.transform.localPosition = new Vector3(0, -ContentHeight, 0);
        }
        else
        {
            // An empty socket list collapses the section: zero height, zero power and a hidden
            // widget.
            ContentHeight = 0f;
            AddCombatPower = 0f;
            gameObject.SetActive(false);
        }
        stringBuilder = null;
    }

    /// <summary>
    /// 将未解锁的钻石的位置放在最后面。
    /// </summary>
    /// <param name="nEquipPoint"></param>
    /// <param name="lstSlot"></param>
    /// <returns></returns>
    private List<KeyValuePair<int, int>> GetSortedSlotList(CItem vEquipItem, int nEquipPoint, ShowItem vItem, List<int> lstSlot, int nVipLvl_Other = 0)
    {
        // The candidate order is: sockets that have a gem and are unlocked, then unlocked empty
        // sockets, then all remaining indices in index order. These first two checks call
        // IsSlotUnLock without the shown-item and VIP arguments.
        List<int> totalSortList = new List<int>();
        int i = 0;
        for (i = 0; i < lstSlot.Count; ++i)
        {
            if (lstSlot[i] != 0 && InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, i))
            {
                totalSortList.Add(i);
            }
        }
        i = 0;
        for (; i < lstSlot.Count; ++i)
        {
            if (lstSlot[i] == 0 && InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, i))
            {
                totalSortList.Add(i);
            }
        }
        i = 0;
        for (; i < lstSlot.Count; ++i)
        {
            if (totalSortList.IndexOf(i) == -1)
            {
                totalSortList.Add(i);
            }
        }

        // Keys are socket indices and values are gem item ids. Unlocked sockets and socket 3 are
        // added first, then the locked rest. Each index is added exactly once, so the result has
        // lstSlot.Count entries. For example, with ids [0,5,0,0,0] and sockets 0 to 2 unlocked,
        // the order is 1, 0, 2, 3, 4.
        Dictionary<int, int> dicSlot = new Dictionary<int, int>();
        i = 0;
        for (; i < totalSortList.Count; ++i)
        {
            if (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, totalSortList[i], vItem, nVipLvl_Other) || totalSortList[i] == 3)
            {
                dicSlot.Add(totalSortList[i], lstSlot[totalSortList[i]]);
            }
        }
        i = 0;
        for (; i < totalSortList.Count; ++i)
        {
            if (!InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, totalSortList[i], vItem, nVipLvl_Other) && !dicSlot.ContainsKey(totalSortList[i]))
            {
                dicSlot.Add(totalSortList[i], lstSlot[totalSortList[i]]);
            }
        }

        // The pairs come out in the dictionary's enumeration order, and Init displays them in that
        // order.
        return dicSlot.ToList();
    }

    /// <summary>
    /// lstSlot stays null when the equip point has no socket-set row. With no shown item it uses
    /// the player's own inlay data for the equip point. For the player's own shown item it uses the
    /// item's Diamond list, or falls back to the inlay data. For another player's item it takes the
    /// matching guid from OtherPlayerData.ShowEquipList. If that list has entries but none match,
    /// lstSlot stays null.
    /// </summary>
    private void GetSlotArray(CItem vEquipItem, int nEquipPoint, ShowItem vItem, out List<int> lstSlot)
    {
        Garrevex.Tab_DiamondSet rDiamondSetTable = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
        lstSlot = null;
        if (rDiamondSetTable != null)
        {
            if (vItem == null)
            {
                InlayData data = GameManager.gameManager.PlayerDataPool.InlayData;
                lstSlot = vItem == null ? data.m_Data[nEquipPoint].SlotArray : vItem.Diamond;
            }
            else
            {
                if (vItem.Equip.IsMyEquip())
                {
                    InlayData data = GameManager.gameManager.PlayerDataPool.InlayData;
                    lstSlot = vItem == null || vItem.Diamond == null ? data.m_Data[nEquipPoint].SlotArray : vItem.Diamond;
                }
                else
                {
                    List<ChatShowEquip> ShowEquipList = GameManager.gameManager.OtherPlayerData.ShowEquipList;
                    if (ShowEquipList != null && ShowEquipList.Count > 0)
                    {
                        for (int i = 0; i < ShowEquipList.Count; i++)
                        {
                            if (ShowEquipList[i].Equip.ItemGuid == vEquipItem.ItemGuid)
                            {
                                ChatShowEquip showEquip = ShowEquipList[i];
                                lstSlot = showEquip.EquipInlayUnit.SlotArray;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (vItem != null) lstSlot = vItem.Diamond;
                    }
                }
            }
        }
    }


    /// <summary>
    /// 关闭宝石Mask上的线。
    /// </summary>
    public void CloseLine()
    {
        // Only the main line is hidden. m_HideLine keeps its state.
        m_Line.SetActive(false);
    }
}
