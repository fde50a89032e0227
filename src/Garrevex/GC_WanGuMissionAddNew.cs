/*
 * Protobuf-net contract, marked MessageAttribute 1472, with two optional ints: nMissionRewardId at
 * tag 1 and nProgress at tag 2. Each has its own flag, so a payload may carry either one alone.
 */
using System.Reflection.Emit;
using UnityEngine;
using System.Runtime.CompilerServices;
using Garrevex;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute(1472)]
[global::ProtoBuf.ProtoContract()]
public  class GC_WanGuMissionAddNew 
{
 
  private bool nMissionRewardIdHasVal = false;
  public int _nMissionRewardId = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nMissionRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int nMissionRewardId
{
 get {return  _nMissionRewardId; }
set {_nMissionRewardId = value; 
nMissionRewardIdHasVal = true;
  }
}

  public bool nMissionRewardIdSpecified
{
 get {return nMissionRewardId != null && nMissionRewardIdHasVal ; }
}

  private bool nProgressHasVal = false;
  public int _nProgress = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int nProgress
{
 get {return  _nProgress; }
set {_nProgress = value; 
nProgressHasVal = true;
  }
}

  public bool nProgressSpecified
{
 // Independent of nMissionRewardIdSpecified: for example, setting only nProgress = 5 writes just
 // the bytes 0x10 0x05 (the tag 2 key, then varint 5) and no tag 1.
 get {return nProgress != null && nProgressHasVal ; }
}

}

}
