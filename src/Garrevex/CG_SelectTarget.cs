/*
 * Carries one target ObjId in a protobuf message; assigning ObjId through its setter records
 * presence, which ObjIdSpecified reports to the serializer.
 */
namespace Garrevex
{
  using ProtoBuf;

  [MessageAttribute((ushort)76)]
  [ProtoContract()]
  public class CG_SelectTarget
  {
    private bool ObjIdHasVal;
    public int _ObjId;
    /// <summary>
    /// 目标的GUID
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int ObjId
    {
      get => this._ObjId;
      set
      {
        this._ObjId = value;
        this.ObjIdHasVal = true;
      }
    }
    public bool ObjIdSpecified => ObjIdHasVal;
  }
}
