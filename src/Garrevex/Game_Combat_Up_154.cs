/*
 * Defines messages 154 to 157. Message 154 carries a section id and an optional type, and 155 and
 * 156 each carry a required int result, with 155 also carrying an optional type. Message 157 holds
 * four required ints. Every scalar follows one pattern: a public backing field, a private flag
 * raised only in the setter, and a Specified property that returns the flag. The classes share no
 * state.
 */
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)154)][global::ProtoBuf.ProtoContract()]
public  class CG_CombatUpGetReward_Ask
{
private bool CurSectionIDHasVal;
 public int  _CurSectionID;
private bool typeHasVal;
 public int  _type;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int CurSectionID
{
get{ return _CurSectionID;}
 set { 
_CurSectionID = value;
CurSectionIDHasVal = true;
}
}
public bool CurSectionIDSpecified
{
get{ var _dummy = CurSectionID; return CurSectionIDHasVal;}
}
/// <summary>
/// type is field 2 and optional, so typeSpecified tells whether a value was assigned or arrived,
/// separately from CurSectionID.
/// </summary>
[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
public int type
{
get{ return _type;}
 set { 
_type = value;
typeHasVal = true;
}
}
public bool typeSpecified
{
get{ var _dummy = type; return typeHasVal;}
}
public CG_CombatUpGetReward_Ask(){
}
}
[global::MessageAttribute((ushort)155)][global::ProtoBuf.ProtoContract()]
public  class GC_CombatUpGetReward_Ret
{
/// <summary>
/// result is required field 1. Its flag rises on any set, so result = 0 still reads as specified.
/// </summary>
private bool resultHasVal;
 public int  _result;
private bool typeHasVal;
 public int  _type;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int result
{
get{ return _result;}
 set { 
_result = value;
resultHasVal = true;
}
}
public bool resultSpecified
{
get{ var _dummy = result; return resultHasVal;}
}
/// <summary>
/// Field 2 here matches type in message 154 in both field number and optionality, while result
/// stays required.
/// </summary>
[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
public int type
{
get{ return _type;}
 set { 
_type = value;
typeHasVal = true;
}
}
public bool typeSpecified
{
get{ var _dummy = type; return typeHasVal;}
}
public GC_CombatUpGetReward_Ret(){
}
}
[global::MessageAttribute((ushort)156)][global::ProtoBuf.ProtoContract()]
public  class GC_RealmPromote_Ret
{
private bool resultHasVal;
 public int  _result;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int result
{
get{ return _result;}
 set { 
_result = value;
resultHasVal = true;
}
}
public bool resultSpecified
{
get{ var _dummy = result; return resultHasVal;}
}
public GC_RealmPromote_Ret(){
}
}
/// <summary>
/// All four ints are required fields 1 to 4. bigLevel, smallLevel, exp and addExp each keep their
/// own flag, so a partly filled instance reports only the assigned ones as specified.
/// </summary>
[global::MessageAttribute((ushort)157)][global::ProtoBuf.ProtoContract()]
public  class GC_UpdateRealmData
{
private bool bigLevelHasVal;
 public int  _bigLevel;
private bool smallLevelHasVal;
 public int  _smallLevel;
private bool expHasVal;
 public int  _exp;
private bool addExpHasVal;
 public int  _addExp;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int bigLevel
{
get{ return _bigLevel;}
 set { 
_bigLevel = value;
bigLevelHasVal = true;
}
}
public bool bigLevelSpecified
{
get{ var _dummy = bigLevel; return bigLevelHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int smallLevel
{
get{ return _smallLevel;}
 set { 
_smallLevel = value;
smallLevelHasVal = true;
}
}
public bool smallLevelSpecified
{
get{ var _dummy = smallLevel; return smallLevelHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int exp
{
get{ return _exp;}
 set { 
_exp = value;
expHasVal = true;
}
}
public bool expSpecified
{
get{ var _dummy = exp; return expHasVal;}
}
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public int addExp
{
get{ return _addExp;}
 set { 
_addExp = value;
addExpHasVal = true;
}
}
public bool addExpSpecified
{
get{ var _dummy = addExp; return addExpHasVal;}
}
public GC_UpdateRealmData(){
}
}
}
