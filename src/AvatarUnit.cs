/*
 * Models one outfit and its colorable parts. An AvatarUnit is built either from a
 * Tab_PlayerSkinBase row as an unowned placeholder or from a server record as an owned outfit, and
 * UpdateAvatarUnit merges later records into the same object. Each AvatarPartUnit keeps both the
 * selection the UI may edit and the last selection received from the server, so IsChanged can
 * detect edits and CleanUp can revert them.
 */
using Garrevex;
using System.Collections.Generic;

/// <summary>
/// 整套装束类
/// </summary>
public class AvatarUnit
{
    public int Id;
    public long ExpireTime;  //过期时间， -1表示永久
    /// <summary>
    /// True for table placeholders; false once the unit is built or updated from a server record.
    /// </summary>
    public bool UnGet;
    public bool IsSelect;
    private Dictionary<int, AvatarPartUnit> m_dictAvatarParts = new Dictionary<int, AvatarPartUnit>();

    public Dictionary<int, AvatarPartUnit> DictAvatarParts { get { return m_dictAvatarParts; } }  //部位颜色表现

    /// <summary>
    /// 外观升星
    /// </summary>
    public int LevelUpId;
    public int SmallLevel;
    public int SmallTotalLevel;

    /// <summary>
    /// Builds a placeholder: ExpireTime and LevelUpId are 0, and one default-colored part is made
    /// per PartColorIDList entry, skipping -1 and repeats.
    /// </summary>
    public AvatarUnit(Tab_PlayerSkinBase vSkinBase)
    {
        UnGet = true;
        Id = vSkinBase.ID;
        ExpireTime = 0;
        LevelUpId = 0;
        for (int i = 0; i < vSkinBase.PartColorIDList.Count; i++)
        {
            int nPartId = vSkinBase.PartColorIDList[i];
            if (nPartId != -1)
            {
                if (!m_dictAvatarParts.ContainsKey(nPartId))
                {
                    m_dictAvatarParts.Add(nPartId, new AvatarPartUnit(Id, nPartId));
                }
            }
        }
    }

    public AvatarUnit(WELTATROAvatarUnit vAvatarUnit)
    {
        UnGet = false;
        Id = vAvatarUnit.Id;
        ExpireTime = vAvatarUnit.ExpireTime;
        LevelUpId = vAvatarUnit.LevelUpId;
        SmallLevel = vAvatarUnit.SmallLevel;
        SmallTotalLevel = vAvatarUnit.SmallTotalLevel;
        for (int i = 0; i < vAvatarUnit.AvatarPartUnit.Count; i++)
        {
            WELTATROAvatarPartUnit vRecord = vAvatarUnit.AvatarPartUnit[i];
            if (!m_dictAvatarParts.ContainsKey(vRecord.PartId))
            {
                m_dictAvatarParts.Add(vRecord.PartId, new AvatarPartUnit(vRecord));
            }
        }
    }

    /// <summary>
    /// Overwrites every field and turns a placeholder into an owned unit. Parts already present are
    /// updated in place, new ones are added, and parts missing from the record are kept.
    /// </summary>
    public void UpdateAvatarUnit(WELTATROAvatarUnit vAvatarUnit)
    {
        UnGet = false;
        Id = vAvatarUnit.Id;
        ExpireTime = vAvatarUnit.ExpireTime;
        LevelUpId = vAvatarUnit.LevelUpId;
        SmallLevel = vAvatarUnit.SmallLevel;
        SmallTotalLevel = vAvatarUnit.SmallTotalLevel;
        for (int i = 0; i < vAvatarUnit.AvatarPartUnit.Count; i++)
        {
            WELTATROAvatarPartUnit vRecord = vAvatarUnit.AvatarPartUnit[i];
            if (!m_dictAvatarParts.ContainsKey(vRecord.PartId))
            {
                m_dictAvatarParts.Add(vRecord.PartId, new AvatarPartUnit(vRecord));
            }
            else
            {
                m_dictAvatarParts[vRecord.PartId].UpdateAvatarPartUnit(vRecord);
            }
        }
    }

    public AvatarPartUnit GetPartUnit(int nPartId)
    {
        AvatarPartUnit vUnit;
        if (m_dictAvatarParts.TryGetValue(nPartId, out vUnit))
        {
            return vUnit;
        }
        return null;
    }
    public void CleanUp()
    {
        foreach (int nPartId in m_dictAvatarParts.Keys)
        {
            m_dictAvatarParts[nPartId].CleanUp();
        }
    }
}

public class AvatarPartUnit
{
    public int AvatarId;
    public int PartId;
    public int SelectIndex;
    private int m_nColor;
    /// <summary>
    /// Last selection index received from the server. SelectIndex may change locally and is
    /// compared against and restored from this value.
    /// </summary>
    private int m_LocalSelectIndex = -1;

    public int ColorId = -1;
    public int Color
    {
        get
        {
            return m_nColor;
        }
        // Assigning 0 leaves the stored color unchanged, so a fresh part with no default keeps 0
        // and an existing part keeps its previous color.
        set
        {
            if (value != 0) //0为未定义颜色， 去掉0；
            {
                m_nColor = value;
            }
        }
    }
    public EColorOptType ColorOpt;
    public List<WELTATROAvatarPartColor> ColorList = new List<WELTATROAvatarPartColor>();
    public bool bIsSelect;


    public AvatarPartUnit(int nAvatarId, int nPartId)
    {
        AvatarId = nAvatarId;
        SelectIndex = -1;
        PartId = nPartId;
        SetDefaultColor();
    }

    /// <summary>
    /// A DefaultColor of -1 changes no color, because the Color setter ignores 0. Without a part
    /// row, ColorId and Color are left as they were.
    /// </summary>
    private void SetDefaultColor()
    {
        var vPartBase = Garrevex.DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(PartId);
        if (vPartBase != null)
        {
            ColorId = vPartBase.DefaultColor;
            if (ColorId == -1)
            {
                Color = 0;
            }
            else
            {
                var vBase = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(ColorId);
                if (vBase != null)
                {
                    Color = vBase.RGB;
                }
            }
        }
    }

    public AvatarPartUnit(WELTATROAvatarPartUnit vAvatarPartUnit)
    {
        UpdateAvatarPartUnit(vAvatarPartUnit);
    }

    public void UpdateAvatarPartUnit(WELTATROAvatarPartUnit vAvatarPartUnit)
    {
        AvatarId = vAvatarPartUnit.AvatarId;
        PartId = vAvatarPartUnit.PartId;
        SelectIndex = vAvatarPartUnit.SelectIndex;
        m_LocalSelectIndex = vAvatarPartUnit.SelectIndex;
        ColorList = vAvatarPartUnit.Colors;
        // Reset so that IsChanged reports false until the UI edits again. A SelectIndex other than
        // -1 must be a valid index into Colors.
        ColorOpt = EColorOptType.None;
        if (SelectIndex != -1)
        {
            ColorId = vAvatarPartUnit.Colors[SelectIndex].ColorId;
            Color = vAvatarPartUnit.Colors[SelectIndex].Color;
        }
        else
        {
            SetDefaultColor();
        }
    }

    public int GetEmptyColorIndex()
    {
        // Returns the first color slot whose ColorId is -1, or -1 when every slot is taken or the
        // list is empty.
        for (int i = 0; i < ColorList.Count; i++)
        {
            if (ColorList[i].ColorId == -1)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 是否改变颜色
    /// </summary>
    /// <returns></returns>
    public bool IsChanged()
    {
        // ColorChanged always counts as a change; IndexChanged counts only when SelectIndex
        // differs from the server value. For example, moving from slot 2 to 1 and back to 2
        // reports no change.
        if (ColorOpt == EColorOptType.None)
        {
            return false;
        }

        if (ColorOpt == EColorOptType.ColorChanged)
        {
            return true;
        }

        if (ColorOpt == EColorOptType.IndexChanged)
        {
            if (m_LocalSelectIndex != SelectIndex)
            {
                return true;
            }
        }
        return false;
    }

    public void CleanUp()
    {
        // Reverts local edits by restoring SelectIndex from the server value and reloading its
        // color, or the default color when the index is -1.
        ColorOpt = EColorOptType.None;
        SelectIndex = m_LocalSelectIndex;
        if (SelectIndex != -1)
        {
            ColorId = ColorList[SelectIndex].ColorId;
            Color = ColorList[SelectIndex].Color;
        }
        else
        {
            SetDefaultColor();
        }
    }
}
