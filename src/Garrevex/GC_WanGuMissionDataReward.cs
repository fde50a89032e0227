/*
 * Protobuf-net contract, marked MessageAttribute 1471, with an int nRetType at tag 1, declared
 * required, and an optional int nMissionRewardId at tag 2, both behind setter-raised flags.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1471)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WanGuMissionDataReward 
{
 
  private bool nRetTypeHasVal = false;
  public int _nRetType = default(int);
  /// <summary>
  /// The only required member here; nMissionRewardId at tag 2 stays optional and may be absent from
  /// the same message.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int nRetType
{
 get {return  _nRetType; }
set {_nRetType = value; 
nRetTypeHasVal = true;
  }
}

  public bool nRetTypeSpecified
{
 get {return nRetType != null && nRetTypeHasVal ; }
}

  private bool nMissionRewardIdHasVal = false;
  public int _nMissionRewardId = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nMissionRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int nMissionRewardId
{
 get {return  _nMissionRewardId; }
set {_nMissionRewardId = value; 
nMissionRewardIdHasVal = true;
  }
}

  public bool nMissionRewardIdSpecified
{
 // False on a fresh instance; it turns true only through the setter, either from code or by
 // deserializing tag 2.
 get {return nMissionRewardId != null && nMissionRewardIdHasVal ; }
}

}

}
