using System;
using Garrevex;

/// <summary>
/// Base attributes of a scene character (and of the main player in PlayerData): role name,
/// level, force, table row, HP, move speed and the few server facts the name board shows.
/// </summary>
public class BaseAttr
{
    public string RoleName = "";
    public int Level;
    public int m_nForce = -1;
    public int m_nRoleBaseID = -1;
    public long CurHp;
    public long HpMax;
    public long OldHp;
    public float MoveSpeed;
    public int PkValue;
    public int ChangeJobLevel;
    public int WingId = -1;
    public int CharModelID = -1;
    public string ServerName = "";
    public bool IsInOtherWorld;
    /// <summary>Realm (jing jie) stage and step.</summary>
    public eBigLevel BigLevel;
    public eSmallLevel SmallLevel;

    public int Force
    {
        get { return m_nForce; }
        set { m_nForce = value; }
    }

    public int RoleBaseID
    {
        get { return m_nRoleBaseID; }
        set { m_nRoleBaseID = value; }
    }
}
