/*
 * Holds one arena fight record as two nested participant units and an int winner, each with an
 * assigned-flag and a Specified check.
 */
namespace Garrevex
{
  /// <summary>
  /// Message id 2199. Challenger and Defender are nested WELTATROArenaRecordUnit values, Winner is an
  /// int.
  /// </summary>
  [global::Message((ushort)2199)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaRecord
  {
    private bool ChallengerHasVal = false;
    /// <summary>
    /// Public field: assigning _Challenger directly leaves ChallengerHasVal false, so
    /// ChallengerSpecified stays false.
    /// </summary>
    public WELTATROArenaRecordUnit _Challenger;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public WELTATROArenaRecordUnit Challenger
    {
      get
      {
        return this._Challenger;
      }
      set
      {
        this._Challenger = value;
        this.ChallengerHasVal = true;
      }
    }
    /// <summary>
    /// True only when the setter ran and the unit is non-null; Challenger = null gives false.
    /// </summary>
    public bool ChallengerSpecified
    {
      get
      {
        return this.Challenger != null && ChallengerHasVal;
      }
    }

    private bool DefenderHasVal = false;
    public WELTATROArenaRecordUnit _Defender;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public WELTATROArenaRecordUnit Defender
    {
      get
      {
        return this._Defender;
      }
      set
      {
        this._Defender = value;
        this.DefenderHasVal = true;
      }
    }
    /// <summary>
    /// Same null rule as ChallengerSpecified.
    /// </summary>
    public bool DefenderSpecified
    {
      get
      {
        return this.Defender != null && DefenderHasVal;
      }
    }

    private bool WinnerHasVal = false;
    public int _Winner;
    /// <summary>
    /// Winner is a bare int; this class does not fix what its values mean relative to Challenger
    /// and Defender.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Winner
    {
      get
      {
        return this._Winner;
      }
      set
      {
        this._Winner = value;
        this.WinnerHasVal = true;
      }
    }
    public bool WinnerSpecified
    {
      get
      {
        var val = this.Winner;
        return this.WinnerHasVal;
      }
    }

  }
}
