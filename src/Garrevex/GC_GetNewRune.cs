/*
 * Message carrying two lists of WELTATRORuneDataUnit, List (field 1) and AllList (field 2), plus a
 * required bool IsNoTip (field 3).
 */
namespace Garrevex {
[global::MessageAttribute(745)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_GetNewRune
{
  public GC_GetNewRune() {}
  
  /// <summary>
  /// Both lists start empty and are separate instances. Nothing in this class links their contents
  /// or lengths.
  /// </summary>
  [global::ProtoBuf.ProtoMemberAttribute(1)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATRORuneDataUnit> List = new global::System.Collections.Generic.List<global::Garrevex.WELTATRORuneDataUnit>();
  
  [global::ProtoBuf.ProtoMemberAttribute(2)]
  public global::System.Collections.Generic.List<global::Garrevex.WELTATRORuneDataUnit> AllList = new global::System.Collections.Generic.List<global::Garrevex.WELTATRORuneDataUnit>();
  
  private bool IsNoTipHasVal = false;
  public bool _IsNoTip = default(bool);
  [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
  public bool IsNoTip
  {
    get { return _IsNoTip; }
    set { _IsNoTip = value;
    IsNoTipHasVal = true; }
  }
  public bool IsNoTipSpecified
  {
    get { return IsNoTipHasVal; }
  }
}
}
