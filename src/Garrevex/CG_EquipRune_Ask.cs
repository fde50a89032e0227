/*
 * Request pairing a long Guid (field 1) with an int Pos (field 2), both required protobuf members.
 * Each has its own HasVal flag, so setting one leaves the other's Specified property false.
 */
namespace Garrevex {
[global::MessageAttribute(731)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_EquipRune_Ask
{
  public CG_EquipRune_Ask() {}
  
  private bool GuidHasVal = false;
  /// <summary>
  /// Public backing field; assigning it directly bypasses GuidHasVal, so GuidSpecified stays false.
  /// </summary>
  public long _Guid = default(long);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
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
  
  private bool PosHasVal = false;
  public int _Pos = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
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
}
}
