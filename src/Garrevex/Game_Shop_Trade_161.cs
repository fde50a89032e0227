/*
 * Defines shop messages 161 to 169. Message 161 asks for goods by ShopId, and its reply 163
 * carries a list of goods entries plus refresh settings. The set also covers a refresh ask and
 * result, a buy ask and result, and a sell ask and result. Message 162, ShopGoodsInfo, is tagged
 * as its own message and is also the element type of GC_RetShopGoods.GoodsList, so any change to
 * it affects both uses. Every scalar keeps a public backing field and a private flag that only the
 * property setter raises, and its Specified property returns that flag. Field numbers, not member
 * names or order, fix the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Garrevex
{
[global::MessageAttribute((ushort)161)][global::ProtoBuf.ProtoContract()]
public  class CG_RequestShopGoods
{
/// <summary>
/// ShopIdSpecified turns true only once ShopId is set, so a fresh instance reports it as
/// unspecified even though ShopId reads 0.
/// </summary>
private bool ShopIdHasVal;
 public int  _ShopId;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int ShopId
{
get{ return _ShopId;}
 set { 
_ShopId = value;
ShopIdHasVal = true;
}
}
public bool ShopIdSpecified
{
get{ var _dummy = ShopId; return ShopIdHasVal;}
}
public CG_RequestShopGoods(){
}
}
/// <summary>
/// Fields 1 to 5 are required and fields 6 to 10 are optional. The Specified flags of VipLvl,
/// Discount, Price2, MoneyType2 and VipVisible therefore tell an entry that carries them from one
/// that leaves them out. Deserializing an entry into GoodsList raises only the flags for fields
/// present in that entry's payload.
/// </summary>
[global::MessageAttribute((ushort)162)][global::ProtoBuf.ProtoContract()]
public  class ShopGoodsInfo
{
private bool GoodsIdHasVal;
 public int  _GoodsId;
private bool ItemIdHasVal;
 public int  _ItemId;
private bool CountHasVal;
 public int  _Count;
private bool PriceHasVal;
 public int  _Price;
private bool MoneyTypeHasVal;
 public int  _MoneyType;
private bool VipLvlHasVal;
 public int  _VipLvl;
private bool DiscountHasVal;
 public int  _Discount;
private bool Price2HasVal;
 public int  _Price2;
private bool MoneyType2HasVal;
 public int  _MoneyType2;
private bool VipVisibleHasVal;
 public int  _VipVisible;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int GoodsId
{
get{ return _GoodsId;}
 set { 
_GoodsId = value;
GoodsIdHasVal = true;
}
}
public bool GoodsIdSpecified
{
get{ var _dummy = GoodsId; return GoodsIdHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int ItemId
{
get{ return _ItemId;}
 set { 
_ItemId = value;
ItemIdHasVal = true;
}
}
public bool ItemIdSpecified
{
get{ var _dummy = ItemId; return ItemIdHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int Count
{
get{ return _Count;}
 set { 
_Count = value;
CountHasVal = true;
}
}
public bool CountSpecified
{
get{ var _dummy = Count; return CountHasVal;}
}
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public int Price
{
get{ return _Price;}
 set { 
_Price = value;
PriceHasVal = true;
}
}
public bool PriceSpecified
{
get{ var _dummy = Price; return PriceHasVal;}
}
[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
public int MoneyType
{
get{ return _MoneyType;}
 set { 
_MoneyType = value;
MoneyTypeHasVal = true;
}
}
public bool MoneyTypeSpecified
{
get{ var _dummy = MoneyType; return MoneyTypeHasVal;}
}
[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
public int VipLvl
{
get{ return _VipLvl;}
 set { 
_VipLvl = value;
VipLvlHasVal = true;
}
}
public bool VipLvlSpecified
{
get{ var _dummy = VipLvl; return VipLvlHasVal;}
}
[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
public int Discount
{
get{ return _Discount;}
 set { 
_Discount = value;
DiscountHasVal = true;
}
}
public bool DiscountSpecified
{
get{ var _dummy = Discount; return DiscountHasVal;}
}
/// <summary>
/// Price2 and MoneyType2 have separate flags, and nothing in the class requires one to be present
/// when the other is.
/// </summary>
[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
public int Price2
{
get{ return _Price2;}
 set { 
_Price2 = value;
Price2HasVal = true;
}
}
public bool Price2Specified
{
get{ var _dummy = Price2; return Price2HasVal;}
}
[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
public int MoneyType2
{
get{ return _MoneyType2;}
 set { 
_MoneyType2 = value;
MoneyType2HasVal = true;
}
}
public bool MoneyType2Specified
{
get{ var _dummy = MoneyType2; return MoneyType2HasVal;}
}
[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
public int VipVisible
{
get{ return _VipVisible;}
 set { 
_VipVisible = value;
VipVisibleHasVal = true;
}
}
public bool VipVisibleSpecified
{
get{ var _dummy = VipVisible; return VipVisibleHasVal;}
}
public ShopGoodsInfo(){
}
}
[global::MessageAttribute((ushort)163)][global::ProtoBuf.ProtoContract()]
public  class GC_RetShopGoods
{
private bool RefreshTimeTypeHasVal;
 public int  _RefreshTimeType;
private bool RefreshTimeHasVal;
 public int  _RefreshTime;
private bool CanRefreshByHandHasVal;
 public bool  _CanRefreshByHand;
private bool HandRefreshMoneyNumHasVal;
 public int  _HandRefreshMoneyNum;
private bool HandRefreshMoneyTypeHasVal;
 public int  _HandRefreshMoneyType;
/// <summary>
/// GoodsList starts empty and is never null, and each entry is a full ShopGoodsInfo. An empty list
/// puts nothing on the wire for field 1, so a receiver sees an empty list, not a missing one.
/// </summary>
[global::ProtoBuf.ProtoMember(1)]
 public  List<ShopGoodsInfo> GoodsList = new List<ShopGoodsInfo>();
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int RefreshTimeType
{
get{ return _RefreshTimeType;}
 set { 
_RefreshTimeType = value;
RefreshTimeTypeHasVal = true;
}
}
public bool RefreshTimeTypeSpecified
{
get{ var _dummy = RefreshTimeType; return RefreshTimeTypeHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int RefreshTime
{
get{ return _RefreshTime;}
 set { 
_RefreshTime = value;
RefreshTimeHasVal = true;
}
}
public bool RefreshTimeSpecified
{
get{ var _dummy = RefreshTime; return RefreshTimeHasVal;}
}
/// <summary>
/// A bool marked as required is written even when false. Its flag still tracks only whether the
/// setter ran.
/// </summary>
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public bool CanRefreshByHand
{
get{ return _CanRefreshByHand;}
 set { 
_CanRefreshByHand = value;
CanRefreshByHandHasVal = true;
}
}
public bool CanRefreshByHandSpecified
{
get{ var _dummy = CanRefreshByHand; return CanRefreshByHandHasVal;}
}
/// <summary>
/// HandRefreshMoneyNum and HandRefreshMoneyType are independent required ints, and no code here
/// links them to CanRefreshByHand.
/// </summary>
[global::ProtoBuf.ProtoMember(5, IsRequired = true)]
public int HandRefreshMoneyNum
{
get{ return _HandRefreshMoneyNum;}
 set { 
_HandRefreshMoneyNum = value;
HandRefreshMoneyNumHasVal = true;
}
}
public bool HandRefreshMoneyNumSpecified
{
get{ var _dummy = HandRefreshMoneyNum; return HandRefreshMoneyNumHasVal;}
}
[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
public int HandRefreshMoneyType
{
get{ return _HandRefreshMoneyType;}
 set { 
_HandRefreshMoneyType = value;
HandRefreshMoneyTypeHasVal = true;
}
}
public bool HandRefreshMoneyTypeSpecified
{
get{ var _dummy = HandRefreshMoneyType; return HandRefreshMoneyTypeHasVal;}
}
public GC_RetShopGoods(){
}
}
/// <summary>
/// Carries ShopTypeId as message 164, a different name from ShopId in message 161; nothing here
/// maps one to the other.
/// </summary>
[global::MessageAttribute((ushort)164)][global::ProtoBuf.ProtoContract()]
public  class CG_ShopRefresh_Ask
{
private bool ShopTypeIdHasVal;
 public int  _ShopTypeId;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int ShopTypeId
{
get{ return _ShopTypeId;}
 set { 
_ShopTypeId = value;
ShopTypeIdHasVal = true;
}
}
public bool ShopTypeIdSpecified
{
get{ var _dummy = ShopTypeId; return ShopTypeIdHasVal;}
}
public CG_ShopRefresh_Ask(){
}
}
/// <summary>
/// Result is one required int as message 165. Its flag turns true on any set, including a set to
/// zero.
/// </summary>
[global::MessageAttribute((ushort)165)][global::ProtoBuf.ProtoContract()]
public  class GC_ShopRefresh_Ret
{
private bool ResultHasVal;
 public int  _Result;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int Result
{
get{ return _Result;}
 set { 
_Result = value;
ResultHasVal = true;
}
}
public bool ResultSpecified
{
get{ var _dummy = Result; return ResultHasVal;}
}
public GC_ShopRefresh_Ret(){
}
}
/// <summary>
/// Holds four required ints as fields 1 to 4. moneyType and baseMoneyType are separate values with
/// separate flags, and setting one leaves the other's flag untouched.
/// </summary>
[global::MessageAttribute((ushort)166)][global::ProtoBuf.ProtoContract()]
public  class CG_ShopBuy_Ask
{
private bool shopItemIdHasVal;
 public int  _shopItemId;
/// <summary>
/// For example, shopItemNum = 0 still raises shopItemNumSpecified, because the setter sets the flag
/// whatever the value.
/// </summary>
private bool shopItemNumHasVal;
 public int  _shopItemNum;
private bool moneyTypeHasVal;
 public int  _moneyType;
private bool baseMoneyTypeHasVal;
 public int  _baseMoneyType;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int shopItemId
{
get{ return _shopItemId;}
 set { 
_shopItemId = value;
shopItemIdHasVal = true;
}
}
public bool shopItemIdSpecified
{
get{ var _dummy = shopItemId; return shopItemIdHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int shopItemNum
{
get{ return _shopItemNum;}
 set { 
_shopItemNum = value;
shopItemNumHasVal = true;
}
}
public bool shopItemNumSpecified
{
get{ var _dummy = shopItemNum; return shopItemNumHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int moneyType
{
get{ return _moneyType;}
 set { 
_moneyType = value;
moneyTypeHasVal = true;
}
}
public bool moneyTypeSpecified
{
get{ var _dummy = moneyType; return moneyTypeHasVal;}
}
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public int baseMoneyType
{
get{ return _baseMoneyType;}
 set { 
_baseMoneyType = value;
baseMoneyTypeHasVal = true;
}
}
public bool baseMoneyTypeSpecified
{
get{ var _dummy = baseMoneyType; return baseMoneyTypeHasVal;}
}
public CG_ShopBuy_Ask(){
}
}
/// <summary>
/// Succ is a required bool and shopBuyResult a separate required int, and nothing in the class ties
/// their values to each other.
/// </summary>
[global::MessageAttribute((ushort)167)][global::ProtoBuf.ProtoContract()]
public  class GC_ShopBuy_Ret
{
private bool SuccHasVal;
 public bool  _Succ;
/// <summary>
/// shopItemid here differs in letter case from shopItemId in message 166. protobuf-net matches
/// members by field number, not by name.
/// </summary>
private bool shopItemidHasVal;
 public int  _shopItemid;
private bool shopItemLimitNumHasVal;
 public int  _shopItemLimitNum;
private bool shopBuyResultHasVal;
 public int  _shopBuyResult;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public bool Succ
{
get{ return _Succ;}
 set { 
_Succ = value;
SuccHasVal = true;
}
}
public bool SuccSpecified
{
get{ var _dummy = Succ; return SuccHasVal;}
}
[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
public int shopItemid
{
get{ return _shopItemid;}
 set { 
_shopItemid = value;
shopItemidHasVal = true;
}
}
public bool shopItemidSpecified
{
get{ var _dummy = shopItemid; return shopItemidHasVal;}
}
[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
public int shopItemLimitNum
{
get{ return _shopItemLimitNum;}
 set { 
_shopItemLimitNum = value;
shopItemLimitNumHasVal = true;
}
}
public bool shopItemLimitNumSpecified
{
get{ var _dummy = shopItemLimitNum; return shopItemLimitNumHasVal;}
}
[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
public int shopBuyResult
{
get{ return _shopBuyResult;}
 set { 
_shopBuyResult = value;
shopBuyResultHasVal = true;
}
}
public bool shopBuyResultSpecified
{
get{ var _dummy = shopBuyResult; return shopBuyResultHasVal;}
}
public GC_ShopBuy_Ret(){
}
}
/// <summary>
/// Type is required field 1, while ItemGuids (long) and ItemNums (int) are repeated fields 2 and 3
/// that start empty.
/// </summary>
[global::MessageAttribute((ushort)168)][global::ProtoBuf.ProtoContract()]
public  class CG_ShopSell_Ask
{
private bool TypeHasVal;
 public int  _Type;
[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
public int Type
{
get{ return _Type;}
 set { 
_Type = value;
TypeHasVal = true;
}
}
public bool TypeSpecified
{
get{ var _dummy = Type; return TypeHasVal;}
}
/// <summary>
/// The class does not check that ItemGuids and ItemNums have the same count. Any pairing by
/// position depends on the code that fills and reads them.
/// </summary>
[global::ProtoBuf.ProtoMember(2)]
 public  List<long> ItemGuids = new List<long>();
[global::ProtoBuf.ProtoMember(3)]
 public  List<int> ItemNums = new List<int>();
public CG_ShopSell_Ask(){
}
}
[global::MessageAttribute((ushort)169)][global::ProtoBuf.ProtoContract()]
public  class GC_ShopSell_Ret
{
private bool sucessedHasVal;
 public bool  _sucessed;
/// <summary>
/// sucessed is the only field and is optional. A message received without it leaves both sucessed
/// and sucessedSpecified false, while an explicit false sets the flag.
/// </summary>
[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
public bool sucessed
{
get{ return _sucessed;}
 set { 
_sucessed = value;
sucessedHasVal = true;
}
}
public bool sucessedSpecified
{
get{ var _dummy = sucessed; return sucessedHasVal;}
}
public GC_ShopSell_Ret(){
}
}
}
