namespace Garrevex
{
  /// <summary>
  /// Message id 2202. It wraps one list of WELTATROFullUserData, created empty.
  /// </summary>
  [global::Message((ushort)2202)]
  [global::ProtoBuf.ProtoContract()]
  public class WELTATROArenaFullUserData
  {
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<WELTATROFullUserData> RankUserData = new global::System.Collections.Generic.List<WELTATROFullUserData>();

  }
}
