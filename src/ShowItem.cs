/*
 * Copies the equipment data carried by a ChatShowEquip message into an object used to show a
 * linked item. The constructor does all the work: it wraps the item in a new CItem, turns unset
 * optional fields into defaults, copies list data into fresh lists only when the source has
 * entries, and regroups each suit's stones into EquipSetStone lists sorted by level. Other
 * sub-objects are kept as the message's own references.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ShowItem
{
    /// <summary>
    /// Both stay 0 when the message does not specify them.
    /// </summary>
    public int LingGongCSId { get; set; }
    public int LingYuCSId { get; set; }
    public long ShouHuLimit { get { return m_ShouHuLimit; } }
    public int Componet { get { return this.m_Component; } }

    public List<long> XiLianAttrList
    {
        get { return m_XiLianAttrList; }
    }

    public List<List<EquipSetStone>> EquipSuitDataList
    {
        get { return m_EquipSuitDataList;}
    }

    public List<WELTATROEquipFusionData> EquipFusionDataList
    {
        get { return m_EquipFusionDataList; }
    }

    public CItem Equip
    {
        get { return m_Equip; }
        set { m_Equip = value; }
    }

    public WELTATROEquipFuLingUnit GhostUnit
    {
        get { return m_GhostUnit; }
    }

    public int GodLevel { get { return m_GodLevel; } }
    public List<int> Diamond { get { return m_Diamond; } }
    public int TattooLevel { get { return m_TattooLevel; } set { m_TattooLevel = value; } }
    public int EquipQHLevel { get { return m_EquipQHLevel; } set { m_EquipQHLevel = value; } }
    public int VipLvl { get { return m_VipLvl; } set { m_VipLvl = value; } }
    public int OnwerLevel { get { return m_OwnerLevel; } set { m_OwnerLevel = value; } }

    public WELTATROShenShouItem ShenShouItem { get { return m_ShenShouItem; } }
    public WELTATROWarPetEquipData WarPetEquipItem { get { return m_WarPetEquipItem; } }
    public WELTATROShenWangEquip ZhanJiaItem { get { return m_ZhanJiaItem; } }
    public int Id { get { return m_Id; } }

    public int XingHunLevel { get { return m_XingHunLevel; } }
    public int ZhuHunShenBingLevel { get { return m_ZhuHunShenBingLevel; } }
    public int ZhuHunBaoshiLevel { get { return m_ZhuHunBaoshiLevel; } }

    public ShowItem(ChatShowEquip vEquip)
    {
        if(vEquip.Equip!=null)
        {
            m_Equip = new CItem(vEquip.Equip);
        }

        // Missing god and tattoo levels read -1 and a missing EquipQHLevel reads 0, so only the
        // first two can tell unset apart from zero.
        m_GodLevel = vEquip.GodEquipLevelSpecified ? vEquip.GodEquipLevel : -1;
        // Holds the message's own SlotArray rather than a copy; null when no inlay unit was sent.
        m_Diamond = vEquip.EquipInlayUnit != null ? vEquip.EquipInlayUnit.SlotArray : null;
        m_TattooLevel = vEquip.TattooLevelSpecified ? vEquip.TattooLevel : -1;
        m_EquipQHLevel = vEquip.EquipQHLevelSpecified ? vEquip.EquipQHLevel : 0;
        m_VipLvl = vEquip.VipLvl;

        m_Component = vEquip.Component;

        // A non-positive owner level is ignored and OnwerLevel stays 0.
        if (vEquip.OwnerLevel > 0)
        {
            OnwerLevel = vEquip.OwnerLevel;
        }

        // Absent or empty source lists leave the field null rather than empty, so readers of
        // XiLianAttrList, EquipSuitDataList and EquipFusionDataList must check for null.
        if (vEquip.XiLianAttrList != null && vEquip.XiLianAttrList.Count > 0)
        {
            m_XiLianAttrList = new List<long>();
            m_XiLianAttrList.AddRange(vEquip.XiLianAttrList);
        }

        if (vEquip.EquipSuitDataList != null && vEquip.EquipSuitDataList.Count > 0)
        {
            m_EquipSuitDataList = new List<List<EquipSetStone>>();
            for (int i = 0; i < vEquip.EquipSuitDataList.Count; ++i)
            {
                List<EquipSetStone> list = new List<EquipSetStone>();
                WELTATROSuitData data = vEquip.EquipSuitDataList[i];
                for (int j = 0; j < data.SuitStoneList.Count; j++)
                {
                    WELTATROSuitStone stone = data.SuitStoneList[j];
                    // j records the stone's original slot, which the sort below would otherwise
                    // lose.
                    EquipSetStone holeStone = new EquipSetStone(stone.ItemId, stone.Level, j);
                    list.Add(holeStone);
                }
                // Highest level first: levels 2, 5, 3 become 5, 3, 2. List.Sort is not stable, so
                // stones of equal level may change order.
                list.Sort(delegate (EquipSetStone holeLeft, EquipSetStone holeRight)
                {
                    return (int)holeRight.Level - (int)holeLeft.Level;
                });
                m_EquipSuitDataList.Add(list);
            }


        }

        if (vEquip.EquipFusionData != null && vEquip.EquipFusionData.Count > 0)
        {
            m_EquipFusionDataList = new List<WELTATROEquipFusionData>();
            m_EquipFusionDataList.AddRange(vEquip.EquipFusionData);
        }

        if (vEquip.GhostUnit != null)
        {
            m_GhostUnit = vEquip.GhostUnit;
        }
        if (vEquip.LingGongCSIdSpecified)
        {
            LingGongCSId = vEquip.LingGongCSId;
        }
        if (vEquip.LingYuCSIdSpecified)
        {
            LingYuCSId = vEquip.LingYuCSId;
        }
        if (vEquip.ShenShouItem != null)
        {
            m_ShenShouItem = vEquip.ShenShouItem;
        }
        if (vEquip.WarPetItem != null)
        {
            m_WarPetEquipItem = vEquip.WarPetItem;
        }
        if (vEquip.ZhanJiaItem != null)
        {
            m_ZhanJiaItem = vEquip.ZhanJiaItem;
        }
        if (vEquip.IdSpecified)
            m_Id = vEquip.Id;

        if (vEquip.XingHunLevelSpecified)
        {
            m_XingHunLevel = vEquip.XingHunLevel;
        }

        // Copied unconditionally, unlike the flagged fields around it.
        m_ShouHuLimit = vEquip.ShouHuLimit;

        if (vEquip.ZhuHunShenBingLevelSpecified)
        {
            m_ZhuHunShenBingLevel = vEquip.ZhuHunShenBingLevel;
        }
        if (vEquip.ZhuHunBaoshiLevelSpecified)
        {
            m_ZhuHunBaoshiLevel = vEquip.ZhuHunBaoshiLevel;
        }
    }

    private CItem                   m_Equip;
    private int                     m_GodLevel;
    private List<int>               m_Diamond;
    private int                     m_TattooLevel;
    private int                     m_EquipQHLevel;
    /// <summary>
    /// Public field that VipLvl also reads and writes, so both always show the same value.
    /// </summary>
    public int                     m_VipLvl;
    private long                    m_ShouHuLimit;
    private int                     m_OwnerLevel;
    private int m_Id;
    private int m_XingHunLevel;
    private int m_ZhuHunShenBingLevel;
    private int m_ZhuHunBaoshiLevel;

    private List<long>              m_XiLianAttrList;
    private List<List<EquipSetStone>>    m_EquipSuitDataList;
    private List<WELTATROEquipFusionData> m_EquipFusionDataList;

    private WELTATROEquipFuLingUnit m_GhostUnit;

    private WELTATROShenShouItem m_ShenShouItem;
    private WELTATROWarPetEquipData m_WarPetEquipItem;
    private WELTATROShenWangEquip m_ZhanJiaItem;
    private int m_Component;
}
