/*
 * Reply with two required ints, Index (field 1) and Level (field 2).
 */
namespace Garrevex {
[global::MessageAttribute(742)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_LevelUpRune_Ret
{
  public GC_LevelUpRune_Ret() {}
  
  private bool IndexHasVal = false;
  public int _Index = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Index
  {
    get { return _Index; }
    set { _Index = value;
    IndexHasVal = true; }
  }
  public bool IndexSpecified
  {
    get { return IndexHasVal; }
  }
  
  /// <summary>
  /// LevelHasVal is independent of IndexHasVal, so each Specified property reports only the use of
  /// its own setter.
  /// </summary>
  private bool LevelHasVal = false;
  public int _Level = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public int Level
  {
    get { return _Level; }
    set { _Level = value;
    LevelHasVal = true; }
  }
  public bool LevelSpecified
  {
    get { return LevelHasVal; }
  }
}
}
