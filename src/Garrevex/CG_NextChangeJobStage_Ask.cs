/*
 * Request holding a single required int, MissionId, in protobuf field 1; MissionIdSpecified stays
 * false until a value goes through the MissionId setter.
 */
namespace Garrevex {
[global::MessageAttribute(728)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_NextChangeJobStage_Ask
{
  public CG_NextChangeJobStage_Ask() {}
  
  private bool MissionIdHasVal = false;
  public int _MissionId = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int MissionId
  {
    get { return _MissionId; }
    set { _MissionId = value;
    MissionIdHasVal = true; }
  }
  public bool MissionIdSpecified
  {
    get { return MissionIdHasVal; }
  }
}
}
