namespace Garrevex
{
  /// <summary>
  /// Message id 2200; both lists start empty, so callers never need a null check.
  /// </summary>
  [global::Message((ushort)2200)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaData
  {
    /// <summary>
    /// Entries are WELTATROArenaRankUnit. An empty list sends no ranks.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<WELTATROArenaRankUnit> RankList = new global::System.Collections.Generic.List<WELTATROArenaRankUnit>();

    /// <summary>
    /// Decoding into a reused instance appends to this existing list instead of replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<WELTATROArenaRecord> RecordList = new global::System.Collections.Generic.List<WELTATROArenaRecord>();

  }
}
