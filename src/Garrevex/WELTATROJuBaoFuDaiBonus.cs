/*
 * Pairs a user name with an int bonus amount under message id 2185, each with a private set-flag.
 */
namespace Garrevex
{
  [global::Message((ushort)2185)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROJuBaoFuDaiBonus
  {
    private bool UserNameHasVal = false;
    public string _UserName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public string UserName
    {
      get
      {
        return this._UserName;
      }
      set
      {
        this._UserName = value;
        this.UserNameHasVal = true;
      }
    }
    /// <summary>
    /// Requires both the flag and a non-null name, so UserName = null reports false.
    /// </summary>
    public bool UserNameSpecified
    {
      get
      {
        return this.UserName != null && UserNameHasVal;
      }
    }

    private bool BonusHasVal = false;
    public int _Bonus;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public int Bonus
    {
      get
      {
        return this._Bonus;
      }
      set
      {
        this._Bonus = value;
        this.BonusHasVal = true;
      }
    }
    /// <summary>
    /// Flag only: an assigned Bonus of 0 reports true, an unset one false.
    /// </summary>
    public bool BonusSpecified
    {
      get
      {
        var val = this.Bonus;
        return this.BonusHasVal;
      }
    }

  }
}
