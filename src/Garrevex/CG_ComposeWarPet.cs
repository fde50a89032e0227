/*
 * Protobuf-net contract, marked MessageAttribute 1447, with one optional int, TabId, at tag 1. Its
 * Specified flag turns true once the setter runs, whether from code or during deserialization.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1447)]
[global::ProtoBuf.ProtoContract()]
public  class CG_ComposeWarPet 
{
 
  private bool TabIdHasVal = false;
  public int _TabId = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int TabId
{
 get {return  _TabId; }
set {_TabId = value; 
TabIdHasVal = true;
  }
}

  public bool TabIdSpecified
{
 get {return TabId != null && TabIdHasVal ; }
}

}

}
