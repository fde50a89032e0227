/*
 * Holds message 220 with one required int TattooLevel; its Specified property turns true once the
 * level is assigned through the property.
 */
using ProtoBuf;

namespace Garrevex {
  [global::MessageAttribute((ushort)220)]
  [global::ProtoBuf.ProtoContractAttribute()]
  public class GC_TattooLeveUp {
    public int _TattooLevel;
    private bool TattooLevelHasVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
    public int TattooLevel {
      get { return _TattooLevel; }
      set { _TattooLevel = value; TattooLevelHasVal = true; }
    }
    public bool TattooLevelSpecified { get { return TattooLevel != null && TattooLevelHasVal; } }

  }
}
