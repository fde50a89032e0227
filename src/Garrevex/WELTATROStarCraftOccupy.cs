/*
 * Holds a role name, server name, boss name and a 64-bit Time value under message id 2203. All
 * four are required, and each is paired with a private flag raised by its setter.
 */
namespace Garrevex
{
  [global::Message((ushort)2203)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROStarCraftOccupy
  {
    private bool RoleNameHasVal = false;
    public string _RoleName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string RoleName
    {
      get
      {
        return this._RoleName;
      }
      set
      {
        this._RoleName = value;
        this.RoleNameHasVal = true;
      }
    }
    /// <summary>
    /// Like the other two name checks, this needs both an assigned flag and a non-null string;
    /// RoleName = null reports false.
    /// </summary>
    public bool RoleNameSpecified
    {
      get
      {
        return this.RoleName != null && RoleNameHasVal;
      }
    }

    private bool ServerNameHasVal = false;
    /// <summary>
    /// Writing _ServerName directly changes the value but leaves ServerNameSpecified false.
    /// </summary>
    public string _ServerName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string ServerName
    {
      get
      {
        return this._ServerName;
      }
      set
      {
        this._ServerName = value;
        this.ServerNameHasVal = true;
      }
    }
    public bool ServerNameSpecified
    {
      get
      {
        return this.ServerName != null && ServerNameHasVal;
      }
    }

    private bool BossNameHasVal = false;
    public string _BossName;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public string BossName
    {
      get
      {
        return this._BossName;
      }
      set
      {
        this._BossName = value;
        this.BossNameHasVal = true;
      }
    }
    public bool BossNameSpecified
    {
      get
      {
        return this.BossName != null && BossNameHasVal;
      }
    }

    private bool TimeHasVal = false;
    /// <summary>
    /// Time is a long; its unit and epoch are not set by this class.
    /// </summary>
    public long _Time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
    public long Time
    {
      get
      {
        return this._Time;
      }
      set
      {
        this._Time = value;
        this.TimeHasVal = true;
      }
    }
    /// <summary>
    /// Flag only, so an assigned Time = 0 reports true while an untouched instance reports false.
    /// </summary>
    public bool TimeSpecified
    {
      get
      {
        var val = this.Time;
        return this.TimeHasVal;
      }
    }

  }
}
