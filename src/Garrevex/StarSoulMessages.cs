/*
 * Defines messages 143 to 147. Three of them each carry one required int (Id or m_Index), one
 * carries Id and Level, and one carries a repeated list of long values. Scalars follow the shared
 * pattern of a public backing field, a private flag raised only in the setter, and a Specified
 * property that returns that flag.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)143)][global::ProtoBuf.ProtoContract()]
public  class CG_StarSoulLevelUp
{
private bool IdHasVal;
 public int  _Id;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int Id
{
get{ return _Id;}
 set { 
_Id = value;
IdHasVal = true;
}
}
public bool IdSpecified
{
get{ var _dummy = Id; return IdHasVal;}
}
public CG_StarSoulLevelUp(){
}
}
/// <summary>
/// Id and Level are required fields 1 and 2, and Id keeps the same field number it has in message
/// 143.
/// </summary>
[global::MessageAttribute((ushort)144)][global::ProtoBuf.ProtoContract()]
public  class GC_StarSoulLevelUp
{
private bool IdHasVal;
 public int  _Id;
private bool LevelHasVal;
 public int  _Level;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int Id
{
get{ return _Id;}
 set { 
_Id = value;
IdHasVal = true;
}
}
public bool IdSpecified
{
get{ var _dummy = Id; return IdHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int Level
{
get{ return _Level;}
 set { 
_Level = value;
LevelHasVal = true;
}
}
public bool LevelSpecified
{
get{ var _dummy = Level; return LevelHasVal;}
}
public GC_StarSoulLevelUp(){
}
}
[global::MessageAttribute((ushort)145)][global::ProtoBuf.ProtoContract()]
public  class CG_UnLockStarSoulUnit
{
private bool IdHasVal;
 public int  _Id;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int Id
{
get{ return _Id;}
 set { 
_Id = value;
IdHasVal = true;
}
}
public bool IdSpecified
{
get{ var _dummy = Id; return IdHasVal;}
}
public CG_UnLockStarSoulUnit(){
}
}
[global::MessageAttribute((ushort)146)][global::ProtoBuf.ProtoContract()]
public  class CG_ShowStarSoulModel
{
private bool m_IndexHasVal;
 public int  _m_Index;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int m_Index
{
get{ return _m_Index;}
 set { 
_m_Index = value;
m_IndexHasVal = true;
}
}
public bool m_IndexSpecified
{
get{ var _dummy = m_Index; return m_IndexHasVal;}
}
public CG_ShowStarSoulModel(){
}
}
[global::MessageAttribute((ushort)147)][global::ProtoBuf.ProtoContract()]
public  class CG_DecomposeStarSoulItem
{
/// <summary>
/// List starts empty and is never null. Deserializing appends each long in the payload, and an
/// empty list writes nothing for field 1.
/// </summary>
[global::ProtoBuf.ProtoMember(1)]
 public  List<long> List = new List<long>();
public CG_DecomposeStarSoulItem(){
}
}
}
