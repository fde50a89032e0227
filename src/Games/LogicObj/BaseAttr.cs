/*
 * Stores a character's table id, force, names, level, HP, speed, wing, PK value and realm levels
 * as plain get/set pairs with no checks tying one value to another. The two name setters map null
 * to an empty string, so the names are never null from construction on. Obj_Character.Init is the
 * place that fills a fresh copy from a create message.
 */
using Garrevex;

/// <summary>
/// 角色基础属性：每个角色对象（Obj_Character.BaseAttr）持有一份，主角的这一份放在
/// PlayerData.MainPlayerBaseAttr 里。创建、同步与血量消息把值写进来，界面和逻辑从这里读。
/// </summary>
public class BaseAttr
{
    /// <summary>
    /// 角色表 Tab_RoleBaseAttr 的 id
    /// </summary>
    public int m_nRoleBaseID = -1;

    /// <summary>
    /// 阵营（GameDefine_Globe.OBJ_FORCE）
    /// </summary>
    public int m_nForce;

    /// <summary>
    /// Starts empty and stays non-null because the setter maps null to an empty string.
    /// </summary>
    private string m_RoleName = string.Empty;
    private string m_ServerName = string.Empty;
    private int m_nLevel;
    private int m_nChangeJobLevel;
    private long m_nCurHp;
    /// <summary>
    /// Obj_Character.Init sets this equal to CurHp, so a newly created character starts with no HP
    /// change to show.
    /// </summary>
    private long m_nOldHp;
    private long m_nHpMax;
    /// <summary>
    /// Zero until written; Obj_Character.MoveSpeed treats zero or less as unset and falls back to
    /// its default of 5.
    /// </summary>
    private float m_fMoveSpeed;
    private int m_nWingId;
    private int m_nPkValue;
    private bool m_bIsInOtherWorld;
    private eBigLevel m_BigLevel;
    private eSmallLevel m_SmallLevel;

    /// <summary>
    /// Stays -1 until a create message writes it; Obj_Character.RoleBaseId also reports -1 when the
    /// character has no BaseAttr.
    /// </summary>
    public int RoleBaseID
    {
        get { return m_nRoleBaseID; }
        set { m_nRoleBaseID = value; }
    }

    public int Force
    {
        get { return m_nForce; }
        set { m_nForce = value; }
    }

    public string RoleName
    {
        get { return m_RoleName; }
        set { m_RoleName = value ?? string.Empty; }
    }

    /// <summary>
    /// 所在服务器名（跨服时显示在头顶）
    /// </summary>
    public string ServerName
    {
        get { return m_ServerName; }
        set { m_ServerName = value ?? string.Empty; }
    }

    /// <summary>
    /// Writing here calls no hook; Obj_Character.Level writes through this property and then calls
    /// OptLevelChange.
    /// </summary>
    public int Level
    {
        get { return m_nLevel; }
        set { m_nLevel = value; }
    }

    /// <summary>
    /// 已完成的转职等级
    /// </summary>
    public int ChangeJobLevel
    {
        get { return m_nChangeJobLevel; }
        set { m_nChangeJobLevel = value; }
    }

    public long CurHp
    {
        get { return m_nCurHp; }
        set { m_nCurHp = value; }
    }

    /// <summary>
    /// 上一次更新前的血量，血条据此做变化表现
    /// </summary>
    public long OldHp
    {
        get { return m_nOldHp; }
        set { m_nOldHp = value; }
    }

    public long HpMax
    {
        get { return m_nHpMax; }
        set { m_nHpMax = value; }
    }

    public float MoveSpeed
    {
        get { return m_fMoveSpeed; }
        set { m_fMoveSpeed = value; }
    }

    /// <summary>
    /// Filled by Obj_Character.Init from the create message; Obj.InitWing turns such an id into
    /// wing effects.
    /// </summary>
    public int WingId
    {
        get { return m_nWingId; }
        set { m_nWingId = value; }
    }

    /// <summary>
    /// 杀戮值，大于0时显示红名
    /// </summary>
    public int PkValue
    {
        get { return m_nPkValue; }
        set { m_nPkValue = value; }
    }

    /// <summary>
    /// 是否在跨服世界
    /// </summary>
    public bool IsInOtherWorld
    {
        get { return m_bIsInOtherWorld; }
        set { m_bIsInOtherWorld = value; }
    }

    /// <summary>
    /// 境界大等级
    /// </summary>
    public eBigLevel BigLevel
    {
        get { return m_BigLevel; }
        set { m_BigLevel = value; }
    }

    /// <summary>
    /// 境界小等级
    /// </summary>
    public eSmallLevel SmallLevel
    {
        get { return m_SmallLevel; }
        set { m_SmallLevel = value; }
    }
}
