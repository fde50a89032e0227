/*
 * Protobuf-net contract, marked MessageAttribute 1470, that carries one optional int,
 * nMissionRewardId, at tag 1.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1470)]
[global::ProtoBuf.ProtoContract()]
public  class CG_WanGuMissionDataReward 
{
 
  private bool nMissionRewardIdHasVal = false;
  public int _nMissionRewardId = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMissionRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int nMissionRewardId
{
 get {return  _nMissionRewardId; }
set {_nMissionRewardId = value; 
// Marks the value as present so that nMissionRewardIdSpecified lets protobuf-net write it; under
// TwosComplement a negative id takes a 10-byte varint.
nMissionRewardIdHasVal = true;
  }
}

  public bool nMissionRewardIdSpecified
{
 get {return nMissionRewardId != null && nMissionRewardIdHasVal ; }
}

}

}
