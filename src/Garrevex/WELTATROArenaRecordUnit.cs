/*
 * Describes one side of an arena record by id, name and rank, each tracked by a private flag
 * raised in its setter.
 */
namespace Garrevex
{
  /// <summary>
  /// Message id 2198, below WELTATROArenaRecord's 2199, which nests it as Challenger and Defender.
  /// </summary>
  [global::Message((ushort)2198)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaRecordUnit
  {
    private bool GuidHasVal = false;
    /// <summary>
    /// A 64-bit id; writing _Guid directly skips the flag, leaving GuidSpecified false.
    /// </summary>
    public long _Guid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public long Guid
    {
      get
      {
        return this._Guid;
      }
      set
      {
        this._Guid = value;
        this.GuidHasVal = true;
      }
    }
    public bool GuidSpecified
    {
      get
      {
        var val = this.Guid;
        return this.GuidHasVal;
      }
    }

    private bool NameHasVal = false;
    public string _Name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        this._Name = value;
        this.NameHasVal = true;
      }
    }
    /// <summary>
    /// Name must be non-null as well as set; Name = null yields false here.
    /// </summary>
    public bool NameSpecified
    {
      get
      {
        return this.Name != null && NameHasVal;
      }
    }

    private bool RankHasVal = false;
    /// <summary>
    /// Its own int, with no link in code to WELTATROArenaRankUnit.Rank.
    /// </summary>
    public int _Rank;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public int Rank
    {
      get
      {
        return this._Rank;
      }
      set
      {
        this._Rank = value;
        this.RankHasVal = true;
      }
    }
    /// <summary>
    /// On a fresh instance Rank reads 0 and this returns false.
    /// </summary>
    public bool RankSpecified
    {
      get
      {
        var val = this.Rank;
        return this.RankHasVal;
      }
    }

  }
}
