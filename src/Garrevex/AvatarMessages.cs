/*
 * Defines protobuf-net message classes, each tagged with a distinct MessageAttribute number
 * running from 525 to 546 in this file. Every scalar or nested member follows one pattern. A
 * public backing field holds the value, and a private HasVal flag records whether the property
 * setter has run. A read-only Specified property reports that flag, and for reference types it
 * also requires a non-null value. Repeated members are plain public lists with no flag. Nothing in
 * the file ever resets a flag to false, so a member counts as present for the life of the instance
 * once it has been assigned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
  /// <summary>
  /// Field numbers in ProtoMember, not declaration order or names, identify each member on the
  /// wire. Tags 7, 8 and 20 belong to the list fields at the end of the class, which is why the
  /// property tags jump from 6 to 9 and from 19 to 21. Renumbering any tag breaks compatibility
  /// with peers that still use the old numbers.
  /// </summary>
  [MessageAttribute((ushort) 525)]
  [ProtoContract]
  public class ChatShowEquip
  {
    /// <summary>
    /// Each private HasVal flag pairs with the public field after it and becomes true only inside
    /// the matching property setter. protobuf-net also assigns through that setter while
    /// deserializing, so a flag is true exactly for the members that were assigned locally or
    /// received from the wire.
    /// </summary>
    private bool EquipHasVal;
    /// <summary>
    /// The backing fields are public, but writing one directly skips the setter. For example,
    /// setting _Equip leaves EquipHasVal false, so EquipSpecified stays false and the value is
    /// treated as absent. Assign through the property to mark a member as present.
    /// </summary>
    public WELTATROEquipItem _Equip;
    private bool GodEquipLevelHasVal;
    public int _GodEquipLevel;
    private bool EquipInlayUnitHasVal;
    public WELTATROEquipInlayUnit _EquipInlayUnit;
    private bool TattooLevelHasVal;
    public int _TattooLevel;
    private bool EquipQHLevelHasVal;
    public int _EquipQHLevel;
    private bool VipLvlHasVal;
    public int _VipLvl;
    private bool ComponentHasVal;
    public int _Component;
    private bool ShouHuLimitHasVal;
    public long _ShouHuLimit;
    private bool OwnerLevelHasVal;
    public int _OwnerLevel;
    private bool GhostUnitHasVal;
    public WELTATROEquipFuLingUnit _GhostUnit;
    private bool LingGongCSIdHasVal;
    public int _LingGongCSId;
    private bool LingYuCSIdHasVal;
    public int _LingYuCSId;
    private bool ShenShouItemHasVal;
    public WELTATROShenShouItem _ShenShouItem;
    private bool FindIDHasVal;
    public long _FindID;
    private bool IdHasVal;
    public int _Id;
    private bool XingHunLevelHasVal;
    public int _XingHunLevel;
    private bool BenYuanItemHasVal;
    public WELTATROBenYuanItemUnit _BenYuanItem;
    private bool ZhanJiaItemHasVal;
    public WELTATROShenWangEquip _ZhanJiaItem;
    private bool WarPetItemHasVal;
    public WELTATROWarPetEquipData _WarPetItem;
    private bool ZhuHunShenBingLevelHasVal;
    public int _ZhuHunShenBingLevel;
    private bool ZhuHunBaoshiLevelHasVal;
    public int _ZhuHunBaoshiLevel;
    private bool OldGodItemHasVal;
    public WELTATROOldGodItemUnit _OldGodItem;

    /// <summary>
    /// Tag 1 is the only member of this class marked IsRequired = true. All later properties are
    /// optional.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public WELTATROEquipItem Equip
    {
      get
      {
        return this._Equip;
      }
      set
      {
        this._Equip = value;
        this.EquipHasVal = true;
      }
    }

    /// <summary>
    /// For reference-typed members the check needs both conditions. Assigning Equip = null still
    /// sets EquipHasVal to true, yet this returns false because the value is null, so a null item
    /// is never reported as present.
    /// </summary>
    public bool EquipSpecified
    {
      get
      {
        if (this.Equip != null)
          return this.EquipHasVal;
        return false;
      }
    }

    /// <summary>
    /// For value types the flag alone separates "set to zero" from "never set". Assigning
    /// GodEquipLevel = 0 makes GodEquipLevelSpecified true, so an explicit zero counts as present
    /// even though a fresh instance also reads 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false)]
    public int GodEquipLevel
    {
      get
      {
        return this._GodEquipLevel;
      }
      set
      {
        this._GodEquipLevel = value;
        this.GodEquipLevelHasVal = true;
      }
    }

    /// <summary>
    /// The result depends only on the flag, never on the value. Both an unset member and one
    /// explicitly set to 0 read 0 here, and only the flag tells them apart.
    /// </summary>
    public bool GodEquipLevelSpecified
    {
      get
      {
        int godEquipLevel = this.GodEquipLevel;
        return this.GodEquipLevelHasVal;
      }
    }

    [ProtoMember(3, IsRequired = false)]
    public WELTATROEquipInlayUnit EquipInlayUnit
    {
      get
      {
        return this._EquipInlayUnit;
      }
      set
      {
        this._EquipInlayUnit = value;
        this.EquipInlayUnitHasVal = true;
      }
    }

    public bool EquipInlayUnitSpecified
    {
      get
      {
        if (this.EquipInlayUnit != null)
          return this.EquipInlayUnitHasVal;
        return false;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public int TattooLevel
    {
      get
      {
        return this._TattooLevel;
      }
      set
      {
        this._TattooLevel = value;
        this.TattooLevelHasVal = true;
      }
    }

    public bool TattooLevelSpecified
    {
      get
      {
        int tattooLevel = this.TattooLevel;
        return this.TattooLevelHasVal;
      }
    }

    [ProtoMember(5, IsRequired = false)]
    public int EquipQHLevel
    {
      get
      {
        return this._EquipQHLevel;
      }
      set
      {
        this._EquipQHLevel = value;
        this.EquipQHLevelHasVal = true;
      }
    }

    public bool EquipQHLevelSpecified
    {
      get
      {
        int equipQhLevel = this.EquipQHLevel;
        return this.EquipQHLevelHasVal;
      }
    }

    [ProtoMember(6, IsRequired = false)]
    public int VipLvl
    {
      get
      {
        return this._VipLvl;
      }
      set
      {
        this._VipLvl = value;
        this.VipLvlHasVal = true;
      }
    }

    public bool VipLvlSpecified
    {
      get
      {
        int vipLvl = this.VipLvl;
        return this.VipLvlHasVal;
      }
    }

    /// <summary>
    /// Tag 9 follows tag 6 because tags 7 and 8 are taken by XiLianAttrList and EquipSuitDataList,
    /// declared at the end of the class.
    /// </summary>
    [ProtoMember(9, IsRequired = false)]
    public int Component
    {
      get
      {
        return this._Component;
      }
      set
      {
        this._Component = value;
        this.ComponentHasVal = true;
      }
    }

    public bool ComponentSpecified
    {
      get
      {
        int component = this.Component;
        return this.ComponentHasVal;
      }
    }

    /// <summary>
    /// This member and FindID are long rather than int. Changing either to int would change the
    /// declared wire type, and peers that rely on the full 64-bit range would lose data.
    /// </summary>
    [ProtoMember(10, IsRequired = false)]
    public long ShouHuLimit
    {
      get
      {
        return this._ShouHuLimit;
      }
      set
      {
        this._ShouHuLimit = value;
        this.ShouHuLimitHasVal = true;
      }
    }

    public bool ShouHuLimitSpecified
    {
      get
      {
        long shouHuLimit = this.ShouHuLimit;
        return this.ShouHuLimitHasVal;
      }
    }

    [ProtoMember(11, IsRequired = false)]
    public int OwnerLevel
    {
      get
      {
        return this._OwnerLevel;
      }
      set
      {
        this._OwnerLevel = value;
        this.OwnerLevelHasVal = true;
      }
    }

    public bool OwnerLevelSpecified
    {
      get
      {
        int ownerLevel = this.OwnerLevel;
        return this.OwnerLevelHasVal;
      }
    }

    /// <summary>
    /// Like the other nested-message members, GhostUnit is a reference type. Its Specified property
    /// therefore also returns false when the stored value is null, whatever the flag says.
    /// </summary>
    [ProtoMember(12, IsRequired = false)]
    public WELTATROEquipFuLingUnit GhostUnit
    {
      get
      {
        return this._GhostUnit;
      }
      set
      {
        this._GhostUnit = value;
        this.GhostUnitHasVal = true;
      }
    }

    public bool GhostUnitSpecified
    {
      get
      {
        if (this.GhostUnit != null)
          return this.GhostUnitHasVal;
        return false;
      }
    }

    [ProtoMember(13, IsRequired = false)]
    public int LingGongCSId
    {
      get
      {
        return this._LingGongCSId;
      }
      set
      {
        this._LingGongCSId = value;
        this.LingGongCSIdHasVal = true;
      }
    }

    public bool LingGongCSIdSpecified
    {
      get
      {
        int lingGongCsId = this.LingGongCSId;
        return this.LingGongCSIdHasVal;
      }
    }

    [ProtoMember(14, IsRequired = false)]
    public int LingYuCSId
    {
      get
      {
        return this._LingYuCSId;
      }
      set
      {
        this._LingYuCSId = value;
        this.LingYuCSIdHasVal = true;
      }
    }

    public bool LingYuCSIdSpecified
    {
      get
      {
        int lingYuCsId = this.LingYuCSId;
        return this.LingYuCSIdHasVal;
      }
    }

    [ProtoMember(15, IsRequired = false)]
    public WELTATROShenShouItem ShenShouItem
    {
      get
      {
        return this._ShenShouItem;
      }
      set
      {
        this._ShenShouItem = value;
        this.ShenShouItemHasVal = true;
      }
    }

    public bool ShenShouItemSpecified
    {
      get
      {
        if (this.ShenShouItem != null)
          return this.ShenShouItemHasVal;
        return false;
      }
    }

    /// <summary>
    /// FindID uses tag 16. Changing the property type or tag here alone would break agreement with
    /// any peer that encodes the same message.
    /// </summary>
    [ProtoMember(16, IsRequired = false)]
    public long FindID
    {
      get
      {
        return this._FindID;
      }
      set
      {
        this._FindID = value;
        this.FindIDHasVal = true;
      }
    }

    public bool FindIDSpecified
    {
      get
      {
        long findId = this.FindID;
        return this.FindIDHasVal;
      }
    }

    [ProtoMember(17, IsRequired = false)]
    public int Id
    {
      get
      {
        return this._Id;
      }
      set
      {
        this._Id = value;
        this.IdHasVal = true;
      }
    }

    public bool IdSpecified
    {
      get
      {
        int id = this.Id;
        return this.IdHasVal;
      }
    }

    [ProtoMember(18, IsRequired = false)]
    public int XingHunLevel
    {
      get
      {
        return this._XingHunLevel;
      }
      set
      {
        this._XingHunLevel = value;
        this.XingHunLevelHasVal = true;
      }
    }

    public bool XingHunLevelSpecified
    {
      get
      {
        int xingHunLevel = this.XingHunLevel;
        return this.XingHunLevelHasVal;
      }
    }

    [ProtoMember(19, IsRequired = false)]
    public WELTATROBenYuanItemUnit BenYuanItem
    {
      get
      {
        return this._BenYuanItem;
      }
      set
      {
        this._BenYuanItem = value;
        this.BenYuanItemHasVal = true;
      }
    }

    public bool BenYuanItemSpecified
    {
      get
      {
        if (this.BenYuanItem != null)
          return this.BenYuanItemHasVal;
        return false;
      }
    }

    /// <summary>
    /// Tag 21 follows tag 19 because tag 20 is assigned to the EquipFusionData list at the end of
    /// the class.
    /// </summary>
    [ProtoMember(21, IsRequired = false)]
    public WELTATROShenWangEquip ZhanJiaItem
    {
      get
      {
        return this._ZhanJiaItem;
      }
      set
      {
        this._ZhanJiaItem = value;
        this.ZhanJiaItemHasVal = true;
      }
    }

    public bool ZhanJiaItemSpecified
    {
      get
      {
        if (this.ZhanJiaItem != null)
          return this.ZhanJiaItemHasVal;
        return false;
      }
    }

    [ProtoMember(22, IsRequired = false)]
    public WELTATROWarPetEquipData WarPetItem
    {
      get
      {
        return this._WarPetItem;
      }
      set
      {
        this._WarPetItem = value;
        this.WarPetItemHasVal = true;
      }
    }

    public bool WarPetItemSpecified
    {
      get
      {
        if (this.WarPetItem != null)
          return this.WarPetItemHasVal;
        return false;
      }
    }

    [ProtoMember(23, IsRequired = false)]
    public int ZhuHunShenBingLevel
    {
      get
      {
        return this._ZhuHunShenBingLevel;
      }
      set
      {
        this._ZhuHunShenBingLevel = value;
        this.ZhuHunShenBingLevelHasVal = true;
      }
    }

    public bool ZhuHunShenBingLevelSpecified
    {
      get
      {
        int shenBingLevel = this.ZhuHunShenBingLevel;
        return this.ZhuHunShenBingLevelHasVal;
      }
    }

    [ProtoMember(24, IsRequired = false)]
    public int ZhuHunBaoshiLevel
    {
      get
      {
        return this._ZhuHunBaoshiLevel;
      }
      set
      {
        this._ZhuHunBaoshiLevel = value;
        this.ZhuHunBaoshiLevelHasVal = true;
      }
    }

    public bool ZhuHunBaoshiLevelSpecified
    {
      get
      {
        int levelHasVal = this.ZhuHunBaoshiLevel;
        return this.ZhuHunBaoshiLevelHasVal;
      }
    }

    /// <summary>
    /// OldGodItem has the highest tag in the class, 25. A new member needs an unused number, and
    /// reusing one of the gaps would clash with the list tags 7, 8 and 20.
    /// </summary>
    [ProtoMember(25, IsRequired = false)]
    public WELTATROOldGodItemUnit OldGodItem
    {
      get
      {
        return this._OldGodItem;
      }
      set
      {
        this._OldGodItem = value;
        this.OldGodItemHasVal = true;
      }
    }

    public bool OldGodItemSpecified
    {
      get
      {
        if (this.OldGodItem != null)
          return this.OldGodItemHasVal;
        return false;
      }
    }

    /// <summary>
    /// The repeated fields have no HasVal flag and no Specified property, and they start as empty
    /// lists rather than null. An empty list contributes no elements to the encoded message, so
    /// "empty" and "absent" cannot be told apart for these members.
    /// </summary>
    [ProtoMember(7)]
    public List<long> XiLianAttrList = new List<long>();
    [ProtoMember(8)]
    public List<WELTATROSuitData> EquipSuitDataList = new List<WELTATROSuitData>();
    [ProtoMember(20)]
    public List<WELTATROEquipFusionData> EquipFusionData = new List<WELTATROEquipFusionData>();
  }

  /// <summary>
  /// All four scalar members of this message are marked IsRequired = true. Each still has its own
  /// HasVal flag, which stays false until the matching setter runs.
  /// </summary>
  [MessageAttribute((ushort) 526)]
  [ProtoContract]
  public class DurationSysData
  {
    private bool StartTimeHasVal;
    public long _StartTime;
    private bool DurationMinHasVal;
    public int _DurationMin;
    private bool IntervalMinHasVal;
    public int _IntervalMin;
    /// <summary>
    /// DicInfo is the only reference-typed scalar here. Its Specified property applies the same
    /// null check as the nested items in ChatShowEquip.
    /// </summary>
    private bool DicInfoHasVal;
    public string _DicInfo;

    [ProtoMember(1, IsRequired = true)]
    public long StartTime
    {
      get
      {
        return this._StartTime;
      }
      set
      {
        this._StartTime = value;
        this.StartTimeHasVal = true;
      }
    }

    public bool StartTimeSpecified
    {
      get
      {
        long startTime = this.StartTime;
        return this.StartTimeHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int DurationMin
    {
      get
      {
        return this._DurationMin;
      }
      set
      {
        this._DurationMin = value;
        this.DurationMinHasVal = true;
      }
    }

    public bool DurationMinSpecified
    {
      get
      {
        int durationMin = this.DurationMin;
        return this.DurationMinHasVal;
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public int IntervalMin
    {
      get
      {
        return this._IntervalMin;
      }
      set
      {
        this._IntervalMin = value;
        this.IntervalMinHasVal = true;
      }
    }

    public bool IntervalMinSpecified
    {
      get
      {
        int intervalMin = this.IntervalMin;
        return this.IntervalMinHasVal;
      }
    }

    /// <summary>
    /// Assigning null still sets DicInfoHasVal, but DicInfoSpecified returns false for a null
    /// string. An empty string, being non-null, reports as present.
    /// </summary>
    [ProtoMember(4, IsRequired = true)]
    public string DicInfo
    {
      get
      {
        return this._DicInfo;
      }
      set
      {
        this._DicInfo = value;
        this.DicInfoHasVal = true;
      }
    }

    public bool DicInfoSpecified
    {
      get
      {
        if (this.DicInfo != null)
          return this.DicInfoHasVal;
        return false;
      }
    }

    /// <summary>
    /// Tag 5 is a repeated string field initialized to an empty list. It has no presence flag, so
    /// zero channel ids and an untouched list encode the same way.
    /// </summary>
    [ProtoMember(5)]
    public List<string> ChannelIdList = new List<string>();
  }

  /// <summary>
  /// This message has no members, so an instance encodes to an empty protobuf payload. Only its
  /// type and MessageAttribute number distinguish it.
  /// </summary>
  [MessageAttribute((ushort) 527)]
  [ProtoContract]
  public class GG_PlayerDisconnect
  {
  }

  /// <summary>
  /// Holds one required string. SessionSpecified is false both when Session was never assigned and
  /// when it was assigned null.
  /// </summary>
  [MessageAttribute((ushort) 528)]
  [ProtoContract]
  public class CG_ReconnectWithSession
  {
    private bool SessionHasVal;
    public string _Session;

    [ProtoMember(1, IsRequired = true)]
    public string Session
    {
      get
      {
        return this._Session;
      }
      set
      {
        this._Session = value;
        this.SessionHasVal = true;
      }
    }

    public bool SessionSpecified
    {
      get
      {
        if (this.Session != null)
          return this.SessionHasVal;
        return false;
      }
    }
  }

  [MessageAttribute((ushort) 529)]
  [ProtoContract]
  public class GC_ReconnectWithSession_Ret
  {
    /// <summary>
    /// The lowercase member names are kept as written. Renaming result would also rename
    /// resultSpecified, since each Specified property pairs with its member by name.
    /// </summary>
    private bool resultHasVal;
    public int _result;

    [ProtoMember(1, IsRequired = true)]
    public int result
    {
      get
      {
        return this._result;
      }
      set
      {
        this._result = value;
        this.resultHasVal = true;
      }
    }

    public bool resultSpecified
    {
      get
      {
        int result = this.result;
        return this.resultHasVal;
      }
    }
  }

  /// <summary>
  /// Both members are optional. A receiver must check CurStorySceneIdSpecified and
  /// CopyScenedPassSpecified to distinguish a sent zero from a missing value, because both read 0
  /// when absent.
  /// </summary>
  [MessageAttribute((ushort) 530)]
  [ProtoContract]
  public class GC_SyncStorySceneData
  {
    private bool CurStorySceneIdHasVal;
    public int _CurStorySceneId;
    private bool CopyScenedPassHasVal;
    public long _CopyScenedPass;

    [ProtoMember(1, IsRequired = false)]
    public int CurStorySceneId
    {
      get
      {
        return this._CurStorySceneId;
      }
      set
      {
        this._CurStorySceneId = value;
        this.CurStorySceneIdHasVal = true;
      }
    }

    public bool CurStorySceneIdSpecified
    {
      get
      {
        int curStorySceneId = this.CurStorySceneId;
        return this.CurStorySceneIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = false)]
    public long CopyScenedPass
    {
      get
      {
        return this._CopyScenedPass;
      }
      set
      {
        this._CopyScenedPass = value;
        this.CopyScenedPassHasVal = true;
      }
    }

    public bool CopyScenedPassSpecified
    {
      get
      {
        long copyScenedPass = this.CopyScenedPass;
        return this.CopyScenedPassHasVal;
      }
    }
  }

  /// <summary>
  /// Tags are not in declaration order here. FunctionOpenData is tag 1, the FunctionIdList declared
  /// last is tag 2, and the optional members use tags 3 to 5.
  /// </summary>
  [MessageAttribute((ushort) 531)]
  [ProtoContract]
  public class GC_SyncFunctionOpen
  {
    private bool FunctionOpenDataHasVal;
    public byte[] _FunctionOpenData;
    private bool SpecialFuncIdHasVal;
    public int _SpecialFuncId;
    private bool IntParamHasVal;
    public int _IntParam;
    private bool IsCloseChangeJobHasVal;
    public bool _IsCloseChangeJob;

    /// <summary>
    /// A byte array is a reference type, so FunctionOpenDataSpecified follows the null rule. A null
    /// array reports false, while a zero-length array assigned through the setter reports true.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public byte[] FunctionOpenData
    {
      get
      {
        return this._FunctionOpenData;
      }
      set
      {
        this._FunctionOpenData = value;
        this.FunctionOpenDataHasVal = true;
      }
    }

    public bool FunctionOpenDataSpecified
    {
      get
      {
        if (this.FunctionOpenData != null)
          return this.FunctionOpenDataHasVal;
        return false;
      }
    }

    [ProtoMember(3, IsRequired = false)]
    public int SpecialFuncId
    {
      get
      {
        return this._SpecialFuncId;
      }
      set
      {
        this._SpecialFuncId = value;
        this.SpecialFuncIdHasVal = true;
      }
    }

    public bool SpecialFuncIdSpecified
    {
      get
      {
        int specialFuncId = this.SpecialFuncId;
        return this.SpecialFuncIdHasVal;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public int IntParam
    {
      get
      {
        return this._IntParam;
      }
      set
      {
        this._IntParam = value;
        this.IntParamHasVal = true;
      }
    }

    public bool IntParamSpecified
    {
      get
      {
        int intParam = this.IntParam;
        return this.IntParamHasVal;
      }
    }

    /// <summary>
    /// For a bool member, assigning false still sets IsCloseChangeJobHasVal. An explicit false is
    /// then reported as present, unlike a freshly constructed instance where the value is also
    /// false.
    /// </summary>
    [ProtoMember(5, IsRequired = false)]
    public bool IsCloseChangeJob
    {
      get
      {
        return this._IsCloseChangeJob;
      }
      set
      {
        this._IsCloseChangeJob = value;
        this.IsCloseChangeJobHasVal = true;
      }
    }

    public bool IsCloseChangeJobSpecified
    {
      get
      {
        bool closeChangeJob = this.IsCloseChangeJob;
        return this.IsCloseChangeJobHasVal;
      }
    }

    /// <summary>
    /// This list takes tag 2 although it is declared after the tag 3 to 5 members. Its tag, not its
    /// position in the class, fixes its identity on the wire.
    /// </summary>
    [ProtoMember(2)]
    public List<int> FunctionIdList = new List<int>();
  }

  /// <summary>
  /// Carries one required string. As with the other strings, a null value is reported as not
  /// specified even after assignment.
  /// </summary>
  [MessageAttribute((ushort) 532)]
  [ProtoContract]
  public class CG_UploadJPushRegistrationID
  {
    private bool RegistrationIDHasVal;
    public string _RegistrationID;

    [ProtoMember(1, IsRequired = true)]
    public string RegistrationID
    {
      get
      {
        return this._RegistrationID;
      }
      set
      {
        this._RegistrationID = value;
        this.RegistrationIDHasVal = true;
      }
    }

    public bool RegistrationIDSpecified
    {
      get
      {
        if (this.RegistrationID != null)
          return this.RegistrationIDHasVal;
        return false;
      }
    }
  }

  /// <summary>
  /// Both members are required ints. Each Specified property becomes true only once its setter has
  /// been called, including when the value assigned is 0.
  /// </summary>
  [MessageAttribute((ushort) 533)]
  [ProtoContract]
  public class CG_CreateOrder_Ask
  {
    private bool ProductIdHasVal;
    public int _ProductId;
    private bool ChannelTypeHasVal;
    public int _ChannelType;

    [ProtoMember(1, IsRequired = true)]
    public int ProductId
    {
      get
      {
        return this._ProductId;
      }
      set
      {
        this._ProductId = value;
        this.ProductIdHasVal = true;
      }
    }

    public bool ProductIdSpecified
    {
      get
      {
        int productId = this.ProductId;
        return this.ProductIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int ChannelType
    {
      get
      {
        return this._ChannelType;
      }
      set
      {
        this._ChannelType = value;
        this.ChannelTypeHasVal = true;
      }
    }

    public bool ChannelTypeSpecified
    {
      get
      {
        int channelType = this.ChannelType;
        return this.ChannelTypeHasVal;
      }
    }
  }

  /// <summary>
  /// This message shares ProductId, an int at tag 2, with CG_CreateOrder_Ask, and adds a long
  /// OrderId at tag 1.
  /// </summary>
  [MessageAttribute((ushort) 534)]
  [ProtoContract]
  public class GC_CreateOrder_Ret
  {
    private bool OrderIdHasVal;
    public long _OrderId;
    private bool ProductIdHasVal;
    public int _ProductId;

    [ProtoMember(1, IsRequired = true)]
    public long OrderId
    {
      get
      {
        return this._OrderId;
      }
      set
      {
        this._OrderId = value;
        this.OrderIdHasVal = true;
      }
    }

    public bool OrderIdSpecified
    {
      get
      {
        long orderId = this.OrderId;
        return this.OrderIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int ProductId
    {
      get
      {
        return this._ProductId;
      }
      set
      {
        this._ProductId = value;
        this.ProductIdHasVal = true;
      }
    }

    public bool ProductIdSpecified
    {
      get
      {
        int productId = this.ProductId;
        return this.ProductIdHasVal;
      }
    }
  }

  /// <summary>
  /// OrderId here has the same long type and tag 1 as in GC_CreateOrder_Ret. ChannelType repeats
  /// the int at tag 2 from CG_CreateOrder_Ask, and ChannelParams adds a required string at tag 3.
  /// </summary>
  [MessageAttribute((ushort) 535)]
  [ProtoContract]
  public class CG_BillingCallback_Ask
  {
    private bool OrderIdHasVal;
    public long _OrderId;
    private bool ChannelTypeHasVal;
    public int _ChannelType;
    private bool ChannelParamsHasVal;
    public string _ChannelParams;

    [ProtoMember(1, IsRequired = true)]
    public long OrderId
    {
      get
      {
        return this._OrderId;
      }
      set
      {
        this._OrderId = value;
        this.OrderIdHasVal = true;
      }
    }

    public bool OrderIdSpecified
    {
      get
      {
        long orderId = this.OrderId;
        return this.OrderIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int ChannelType
    {
      get
      {
        return this._ChannelType;
      }
      set
      {
        this._ChannelType = value;
        this.ChannelTypeHasVal = true;
      }
    }

    public bool ChannelTypeSpecified
    {
      get
      {
        int channelType = this.ChannelType;
        return this.ChannelTypeHasVal;
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public string ChannelParams
    {
      get
      {
        return this._ChannelParams;
      }
      set
      {
        this._ChannelParams = value;
        this.ChannelParamsHasVal = true;
      }
    }

    public bool ChannelParamsSpecified
    {
      get
      {
        if (this.ChannelParams != null)
          return this.ChannelParamsHasVal;
        return false;
      }
    }
  }

  /// <summary>
  /// Pairs an OrderId, a long at tag 1, with an int Result at tag 2. Both are required and tracked
  /// by their own flags.
  /// </summary>
  [MessageAttribute((ushort) 536)]
  [ProtoContract]
  public class GC_BillingCallback_Ret
  {
    private bool OrderIdHasVal;
    public long _OrderId;
    private bool ResultHasVal;
    public int _Result;

    [ProtoMember(1, IsRequired = true)]
    public long OrderId
    {
      get
      {
        return this._OrderId;
      }
      set
      {
        this._OrderId = value;
        this.OrderIdHasVal = true;
      }
    }

    public bool OrderIdSpecified
    {
      get
      {
        long orderId = this.OrderId;
        return this.OrderIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int Result
    {
      get
      {
        return this._Result;
      }
      set
      {
        this._Result = value;
        this.ResultHasVal = true;
      }
    }

    public bool ResultSpecified
    {
      get
      {
        int result = this.Result;
        return this.ResultHasVal;
      }
    }
  }

  /// <summary>
  /// Wraps a single required nested message. AvatarUnitSpecified is false when the wrapped value is
  /// null, even if it was assigned.
  /// </summary>
  [MessageAttribute((ushort) 537)]
  [ProtoContract]
  public class GC_UpdateAvatarUnit
  {
    private bool AvatarUnitHasVal;
    public WELTATROAvatarUnit _AvatarUnit;

    [ProtoMember(1, IsRequired = true)]
    public WELTATROAvatarUnit AvatarUnit
    {
      get
      {
        return this._AvatarUnit;
      }
      set
      {
        this._AvatarUnit = value;
        this.AvatarUnitHasVal = true;
      }
    }

    public bool AvatarUnitSpecified
    {
      get
      {
        if (this.AvatarUnit != null)
          return this.AvatarUnitHasVal;
        return false;
      }
    }
  }

  /// <summary>
  /// Carries only a required int id. Its Specified property reports whether the setter ran, even
  /// when the id assigned is 0.
  /// </summary>
  [MessageAttribute((ushort) 538)]
  [ProtoContract]
  public class GC_DelAvatarUnit
  {
    private bool AvatarIdHasVal;
    public int _AvatarId;

    [ProtoMember(1, IsRequired = true)]
    public int AvatarId
    {
      get
      {
        return this._AvatarId;
      }
      set
      {
        this._AvatarId = value;
        this.AvatarIdHasVal = true;
      }
    }

    public bool AvatarIdSpecified
    {
      get
      {
        int avatarId = this.AvatarId;
        return this.AvatarIdHasVal;
      }
    }
  }

  /// <summary>
  /// Two required ints come first, then two optional members. AvatarPartUnit uses the null-aware
  /// Specified check, and IsRideMount treats an explicit false as present.
  /// </summary>
  [MessageAttribute((ushort) 539)]
  [ProtoContract]
  public class CG_SetAvatar_Ask
  {
    private bool FittingTypeHasVal;
    public int _FittingType;
    private bool FittingIdHasVal;
    public int _FittingId;
    private bool AvatarPartUnitHasVal;
    public WELTATROAvatarPartUnit _AvatarPartUnit;
    private bool IsRideMountHasVal;
    public bool _IsRideMount;

    [ProtoMember(1, IsRequired = true)]
    public int FittingType
    {
      get
      {
        return this._FittingType;
      }
      set
      {
        this._FittingType = value;
        this.FittingTypeHasVal = true;
      }
    }

    public bool FittingTypeSpecified
    {
      get
      {
        int fittingType = this.FittingType;
        return this.FittingTypeHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int FittingId
    {
      get
      {
        return this._FittingId;
      }
      set
      {
        this._FittingId = value;
        this.FittingIdHasVal = true;
      }
    }

    public bool FittingIdSpecified
    {
      get
      {
        int fittingId = this.FittingId;
        return this.FittingIdHasVal;
      }
    }

    [ProtoMember(3, IsRequired = false)]
    public WELTATROAvatarPartUnit AvatarPartUnit
    {
      get
      {
        return this._AvatarPartUnit;
      }
      set
      {
        this._AvatarPartUnit = value;
        this.AvatarPartUnitHasVal = true;
      }
    }

    public bool AvatarPartUnitSpecified
    {
      get
      {
        if (this.AvatarPartUnit != null)
          return this.AvatarPartUnitHasVal;
        return false;
      }
    }

    [ProtoMember(4, IsRequired = false)]
    public bool IsRideMount
    {
      get
      {
        return this._IsRideMount;
      }
      set
      {
        this._IsRideMount = value;
        this.IsRideMountHasVal = true;
      }
    }

    public bool IsRideMountSpecified
    {
      get
      {
        bool isRideMount = this.IsRideMount;
        return this.IsRideMountHasVal;
      }
    }
  }

  /// <summary>
  /// Repeats the FittingType and FittingId members of CG_SetAvatar_Ask with the same tags and
  /// types, without the two optional members.
  /// </summary>
  [MessageAttribute((ushort) 540)]
  [ProtoContract]
  public class GC_SetAvatar_Ret
  {
    private bool FittingTypeHasVal;
    public int _FittingType;
    private bool FittingIdHasVal;
    public int _FittingId;

    [ProtoMember(1, IsRequired = true)]
    public int FittingType
    {
      get
      {
        return this._FittingType;
      }
      set
      {
        this._FittingType = value;
        this.FittingTypeHasVal = true;
      }
    }

    public bool FittingTypeSpecified
    {
      get
      {
        int fittingType = this.FittingType;
        return this.FittingTypeHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int FittingId
    {
      get
      {
        return this._FittingId;
      }
      set
      {
        this._FittingId = value;
        this.FittingIdHasVal = true;
      }
    }

    public bool FittingIdSpecified
    {
      get
      {
        int fittingId = this.FittingId;
        return this.FittingIdHasVal;
      }
    }
  }

  /// <summary>
  /// An empty message whose encoded form carries no fields.
  /// </summary>
  [MessageAttribute((ushort) 541)]
  [ProtoContract]
  public class CG_UnEquipAvater_Ask
  {
  }

  /// <summary>
  /// Its only content is a repeated int list at tag 1. Zero entries and an untouched list encode
  /// the same way.
  /// </summary>
  [MessageAttribute((ushort) 542)]
  [ProtoContract]
  public class GC_UnEquipAvater_Ret
  {
    [ProtoMember(1)]
    public List<int> Types = new List<int>();
  }

  /// <summary>
  /// Nests the AvatarPart message declared below as a repeated field. The list is declared before
  /// ModelId but uses tag 2, while ModelId uses tag 1.
  /// </summary>
  [MessageAttribute((ushort) 543)]
  [ProtoContract]
  public class AvatarColorInfo
  {
    private bool ModelIdHasVal;
    public int _ModelId;
    /// <summary>
    /// This list is initialized at construction like the other repeated fields, so it is empty
    /// rather than null before any part is added.
    /// </summary>
    [ProtoMember(2)]
    public List<AvatarPart> Part = new List<AvatarPart>();

    [ProtoMember(1, IsRequired = true)]
    public int ModelId
    {
      get
      {
        return this._ModelId;
      }
      set
      {
        this._ModelId = value;
        this.ModelIdHasVal = true;
      }
    }

    public bool ModelIdSpecified
    {
      get
      {
        int modelId = this.ModelId;
        return this.ModelIdHasVal;
      }
    }
  }

  /// <summary>
  /// Each part carries two required ints at tags 1 and 2. It is used both on its own and as an
  /// element of AvatarColorInfo.Part.
  /// </summary>
  [MessageAttribute((ushort) 544)]
  [ProtoContract]
  public class AvatarPart
  {
    private bool PartIdHasVal;
    public int _PartId;
    private bool ColorHasVal;
    public int _Color;

    [ProtoMember(1, IsRequired = true)]
    public int PartId
    {
      get
      {
        return this._PartId;
      }
      set
      {
        this._PartId = value;
        this.PartIdHasVal = true;
      }
    }

    public bool PartIdSpecified
    {
      get
      {
        int partId = this.PartId;
        return this.PartIdHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int Color
    {
      get
      {
        return this._Color;
      }
      set
      {
        this._Color = value;
        this.ColorHasVal = true;
      }
    }

    public bool ColorSpecified
    {
      get
      {
        int color = this.Color;
        return this.ColorHasVal;
      }
    }
  }

  /// <summary>
  /// All three members are required, including the bool IsDecompose. Setting IsDecompose = false
  /// still marks it as specified, matching the explicit-default rule used throughout the file.
  /// </summary>
  [MessageAttribute((ushort) 545)]
  [ProtoContract]
  public class GC_AvatarAddExp
  {
    private bool LevelHasVal;
    public int _Level;
    private bool ExpHasVal;
    public int _Exp;
    private bool IsDecomposeHasVal;
    public bool _IsDecompose;

    [ProtoMember(1, IsRequired = true)]
    public int Level
    {
      get
      {
        return this._Level;
      }
      set
      {
        this._Level = value;
        this.LevelHasVal = true;
      }
    }

    public bool LevelSpecified
    {
      get
      {
        int level = this.Level;
        return this.LevelHasVal;
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public int Exp
    {
      get
      {
        return this._Exp;
      }
      set
      {
        this._Exp = value;
        this.ExpHasVal = true;
      }
    }

    public bool ExpSpecified
    {
      get
      {
        int exp = this.Exp;
        return this.ExpHasVal;
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public bool IsDecompose
    {
      get
      {
        return this._IsDecompose;
      }
      set
      {
        this._IsDecompose = value;
        this.IsDecomposeHasVal = true;
      }
    }

    public bool IsDecomposeSpecified
    {
      get
      {
        bool isDecompose = this.IsDecompose;
        return this.IsDecomposeHasVal;
      }
    }
  }

  /// <summary>
  /// The only member is a repeated long list at tag 1, initialized empty. The number of entries
  /// sent is the list's Count at serialization time.
  /// </summary>
  [MessageAttribute((ushort) 546)]
  [ProtoContract]
  public class CG_AvatarDecompose_Ask
  {
    [ProtoMember(1)]
    public List<long> List = new List<long>();
  }
}
