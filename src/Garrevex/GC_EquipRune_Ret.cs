/*
 * Reply with a required int Pos in field 1 and a required long Guid in field 2, which is the
 * reverse of the field order in CG_EquipRune_Ask.
 */
namespace Garrevex {
[global::MessageAttribute(732)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_EquipRune_Ret
{
  public GC_EquipRune_Ret() {}
  
  private bool PosHasVal = false;
  public int _Pos = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Pos
  {
    get { return _Pos; }
    set { _Pos = value;
    PosHasVal = true; }
  }
  public bool PosSpecified
  {
    get { return PosHasVal; }
  }
  
  /// <summary>
  /// Guid keeps its own HasVal flag, so GuidSpecified and PosSpecified can differ.
  /// </summary>
  private bool GuidHasVal = false;
  public long _Guid = default(long);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public long Guid
  {
    get { return _Guid; }
    set { _Guid = value;
    GuidHasVal = true; }
  }
  public bool GuidSpecified
  {
    get { return GuidHasVal; }
  }
}
}
