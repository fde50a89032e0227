/*
 * Request carrying one int, CopySceneId, as required protobuf field 1. CopySceneIdSpecified turns
 * true only once the property setter runs; writing _CopySceneId directly leaves it false.
 */
namespace Garrevex {
[global::MessageAttribute(729)]
[global::ProtoBuf.ProtoContractAttribute()]
public class CG_ClearCopySceneCD_Ask
{
  public CG_ClearCopySceneCD_Ask() {}
  
  private bool CopySceneIdHasVal = false;
  public int _CopySceneId = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int CopySceneId
  {
    get { return _CopySceneId; }
    set { _CopySceneId = value;
    CopySceneIdHasVal = true; }
  }
  public bool CopySceneIdSpecified
  {
    get { return CopySceneIdHasVal; }
  }
}
}
