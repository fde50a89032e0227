/*
 * Reply with two required ints, Type (field 1) and GuajiSetValue (field 2), each tracked by its
 * own HasVal flag.
 */
namespace Garrevex {
[global::MessageAttribute(711)]
[global::ProtoBuf.ProtoContractAttribute()]
public class GC_GuaJiSet_Ret
{
  public GC_GuaJiSet_Ret() {}
  
  private bool TypeHasVal = false;
  public int _Type = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
  public int Type
  {
    get { return _Type; }
    set { _Type = value;
    TypeHasVal = true; }
  }
  public bool TypeSpecified
  {
    get { return TypeHasVal; }
  }
  
  /// <summary>
  /// GuajiSetValueSpecified stays false until the GuajiSetValue setter runs, whether or not Type
  /// was set.
  /// </summary>
  private bool GuajiSetValueHasVal = false;
  public int _GuajiSetValue = default(int);
  [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
  public int GuajiSetValue
  {
    get { return _GuajiSetValue; }
    set { _GuajiSetValue = value;
    GuajiSetValueHasVal = true; }
  }
  public bool GuajiSetValueSpecified
  {
    get { return GuajiSetValueHasVal; }
  }
}
}
