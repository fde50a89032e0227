/*
 * Fills and sizes an NGUI tooltip for one equipment item: common gear goes through Init, and
 * ZhanJia, ShenShou and war-pet gear go through their own Init methods, each paired with an
 * UpdateSize variant. Awake binds every widget from the prefab's AttributeList by fixed index. An
 * Init call resets the two combat totals and fills the header. It then fills the attribute
 * sections, reusing child 0 of each section root or instantiating its template, and adds each
 * section's combat power to the totals. The UpdateSize variant stacks the active sections, sizes
 * the scroll area and background, and removes the last section's divider. The icon clone, the
 * pooled icon and the section children persist between calls.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;


/// <summary>
/// Awake must run before any Init call, because every widget field is bound there. The Init methods
/// assume the object list reaches index 35, the label list index 9 and the sprite list index 10.
/// Later entries are read only when the lists are long enough.
/// </summary>
public class EquipTipsUILogic : ComponentBase {
  /// <summary>
  /// The widget references below are filled only in Awake, from the prefab's AttributeList by fixed
  /// index; nothing else assigns them.
  /// </summary>
  private Transform m_ItemRoot;
  private GameObject m_AddRoot;
  private GameObject m_BtnListRoot;
  private GameObject m_EquipSetRoot;
  private UIItemCtrl m_ItemCtrl;
  private UILabel m_NameLab;
  private UILabel m_EquipValue;
  private UILabel m_ScoreValue;
  private UILabel m_LevelValue;
  private UILabel m_JobName;
  private UILabel m_PartName;
  private UILabel m_DescLab;
  private UILabel m_ShouHuLimit;
  private UISprite m_QualitySpr;
  private Transform m_QualitySprTr;
  private UISprite m_UpOrDownSpr;
  private UISprite m_SelfOrOther;
  private UISprite m_SelfOrOther2;
  private UISprite m_BG;
  private UISprite m_SpecialBg;
  private UISprite m_SpecialBgNew;
  private UISprite m_Sign;
  private UISprite m_SliderBg;
  private UISprite m_SliderFg;
  private UISprite m_ItemTitle;
  private UIScrollView m_ScrollView;
  private BoxCollider m_Collider;
  private UIWidget m_Widget;
  private GameObject m_BaseRoot;
  private GameObject m_LegendRoot;
  private GameObject m_ExtinctAttrRoot;
  private GameObject m_DiamonRoot;
  private GameObject m_EquipGhostRoot;
  private GameObject m_EquipZhuHunRoot;
  private GameObject m_DescRoot;
  private GameObject m_XiLianRoot;
  private GameObject m_FusionRoot;
  private GameObject m_ZhanJiaRoot;
  private GameObject m_ZhanJiaCostRoot;
  private GameObject m_SpecialEffectRoot;
  private GameObject m_ZhanJiaDescRoot;
  private GameObject m_StoneRoot;
  private GameObject m_ShenZhuangRoot;
  private GameObject m_EquipPassiveRoot;
  private GameObject m_ShenZhuangStrengthenRoot;
  private GameObject m_GettingPathRoot;

  /// <summary>
  /// These are cached transforms of the section roots. The optional ones stay null when their
  /// GameObject was not bound in Awake.
  /// </summary>
  private Transform m_BaseRootTr;
  private Transform m_LegendRootTr;
  private Transform m_ExtinctAttrRootTr;
  private Transform m_DiamonRootTr;
  private Transform m_EquipGhostRootTr;
  private Transform m_EquipZhuHunRootTr;
  private Transform m_DescRootTr;
  private Transform m_XiLianRootTr;
  private Transform m_FusionRootTr;
  private Transform m_ZhanJiaRootTr;
  private Transform m_ZhanJiaCostRootTr;
  private Transform m_SpecialEffectRootTr;
  private Transform m_ZhanJiaDescRootTr;
  private Transform m_StoneRootTr;
  private Transform m_ShenZhuangRootTr;
  private Transform m_EquipPassiveRootTr;
  private Transform m_ShenZhuangStrengthenRootTr;
  private GameObject m_GuildWarehouseScorePanel;
  private UILabel m_GuildWarehouseScoreLab;

  /// <summary>
  /// These are section templates. Each is instantiated under its root the first time a section
  /// needs it and reused afterwards. The stone template can produce several rows.
  /// </summary>
  private GameObject m_BaseTips;
  private GameObject m_LegendTips;
  private GameObject m_BtnListTips;
  private GameObject m_ExtinctAttrTips;
  private GameObject m_EquipGhostAttrTips;
  private GameObject m_ZhuHunAttrTips;
  private GameObject m_DiamonTips;
  private GameObject m_StoneTips;
  private GameObject m_FusionTips;
  private GameObject m_ZhanJiaTips;
  private GameObject m_ZhanJiaCostTips;
  private GameObject m_SpecialEffectTips;
  private GameObject m_ZhanJiaDescTips;
  private GameObject m_ShenZhuangAttrTips;
  private GameObject m_EquipPassiveAttrTips;
  private GameObject m_GettingPath;

  /// <summary>
  /// This is the height of the background sprite, which the UpdateSize methods set last. It reads 0
  /// while no background is bound, such as before Awake.
  /// </summary>
  public int BGHeight {
    get {
      if (m_BG == null) {
        return 0;
      }

      return m_BG.height;
    }
  }

  /// <summary>
  /// These are running totals for the score label. Every Init path zeroes both, and the section
  /// tips add their BaseCombatPower and AddCombatPower. The final score is the integer part of base
  /// plus added, after the base has been replaced by the item's own combat value.
  /// </summary>
  private float m_BaseCombatPower = 0;
  private float m_AddCombatPower = 0;

  public override void Awake() {
    attriList = GetAttrList();
    // Slot 1 of the object list is not read. Slots 0 and 2 onward map onto the fields below by
    // position, so reordering the prefab's list shifts every binding.
    m_ItemRoot = attriList.m_lstGameObj[0].transform;

    m_BaseRoot = attriList.m_lstGameObj[2];
    m_LegendRoot = attriList.m_lstGameObj[3];
    m_BtnListRoot = attriList.m_lstGameObj[4];
    m_BaseTips = attriList.m_lstGameObj[5];
    m_LegendTips = attriList.m_lstGameObj[6];
    m_BtnListTips = attriList.m_lstGameObj[7];
    m_ExtinctAttrRoot = attriList.m_lstGameObj[8];
    m_AddRoot = attriList.m_lstGameObj[9];
    m_DiamonRoot = attriList.m_lstGameObj[10];
    m_EquipSetRoot = attriList.m_lstGameObj[11];
    m_EquipGhostRoot = attriList.m_lstGameObj[12];
    m_EquipZhuHunRoot = attriList.m_lstGameObj[13];

    m_ExtinctAttrTips = attriList.m_lstGameObj[14];
    m_EquipGhostAttrTips = attriList.m_lstGameObj[15];
    m_ZhuHunAttrTips = attriList.m_lstGameObj[16];
    m_DiamonTips = attriList.m_lstGameObj[17];
    m_DescRoot = attriList.m_lstGameObj[18];

    m_Widget = attriList.m_lstGameObj[19].GetComponent<UIWidget>();
    m_ScrollView = attriList.m_lstGameObj[20].GetComponent<UIScrollView>();
    m_GuildWarehouseScorePanel = attriList.m_lstGameObj[21];
    m_XiLianRoot = attriList.m_lstGameObj[22];
    m_StoneRoot = attriList.m_lstGameObj[23];
    m_StoneTips = attriList.m_lstGameObj[24];
    m_QualityEffect_Cheng = attriList.m_lstGameObj[25];
    m_QualityEffect_Hong = attriList.m_lstGameObj[26];
    m_QualityEffect_Jin = attriList.m_lstGameObj[27];
    m_QualityEffect_TGHong = attriList.m_lstGameObj[28];
    m_QualityEffect_TGJin = attriList.m_lstGameObj[29];
    ExplainEquip = attriList.m_lstGameObj[30];
    ExplainShenShou = attriList.m_lstGameObj[31];
    ShenShouItemPref = attriList.m_lstGameObj[32];
    LevelLabObj = attriList.m_lstGameObj[33];
    m_ShowModel = attriList.m_lstGameObj[34];
    // CheckAndAddComp makes sure the model slot carries a UIModel, which TipsPreview uses to show
    // a character model.
    m_UIModel = CheckAndAddComp<UIModel>(attriList.m_lstGameObj[35]);
    // Each Count guard reads a later block of slots only when the prefab's list is that long. On a
    // shorter list these fields stay null, and code that tests them for null leaves the matching
    // section out.
    if (attriList.m_lstGameObj.Count > 36) {
      m_FusionRoot = attriList.m_lstGameObj[36];
      m_FusionTips = attriList.m_lstGameObj[37];
    }

    if (attriList.m_lstGameObj.Count > 38) {
      PracticeLabObj = attriList.m_lstGameObj[38];
      m_ZhanJiaTips = attriList.m_lstGameObj[39];
      m_ZhanJiaRoot = attriList.m_lstGameObj[40];
      ExplainZhanJia = attriList.m_lstGameObj[41];
      ZhanJiaItemPref = attriList.m_lstGameObj[42];
      m_ZhanJiaCostTips = attriList.m_lstGameObj[43];
      m_ZhanJiaCostRoot = attriList.m_lstGameObj[44];
      m_SpecialEffectRoot = attriList.m_lstGameObj[45];
      m_SpecialEffectTips = attriList.m_lstGameObj[46];
      TypeLabObj = attriList.m_lstGameObj[47];
      ComponentLabObj = attriList.m_lstGameObj[48];
      m_ZhanJiaDescRoot = attriList.m_lstGameObj[49];
      m_ZhanJiaDescTips = attriList.m_lstGameObj[50];
      WarPetEquipItemPref = attriList.m_lstGameObj[51];
      ExplainWarPetEquip = attriList.m_lstGameObj[52];
    }


    if (attriList.m_lstGameObj.Count > 53) {
      m_ShenZhuangRoot = attriList.m_lstGameObj[53];
      m_ShenZhuangAttrTips = attriList.m_lstGameObj[54];
      m_EquipPassiveRoot = attriList.m_lstGameObj[55];
      m_EquipPassiveAttrTips = attriList.m_lstGameObj[56];
      m_ShenZhuangStrengthenRoot = attriList.m_lstGameObj[57];
    }

    if (attriList.m_lstGameObj.Count > 58) {
      m_QualityEffect_Pink = attriList.m_lstGameObj[58];
      m_QualityEffect_CaiLow = attriList.m_lstGameObj[59];
      m_QualityEffect_CaiHigh = attriList.m_lstGameObj[60];
    }

    if (attriList.m_lstGameObj.Count > 61) {
      m_GettingPathRoot = attriList.m_lstGameObj[61];
      m_GettingPath = attriList.m_lstGameObj[62];
    }

    // Labels 0 to 9 are read unconditionally. Labels 10 to 13 feed the ZhanJia and war-pet paths
    // and are read only when the list has more than ten entries.
    m_NameLab = attriList.m_lstLabel[0];
    m_ShenShouDescLab = attriList.m_lstLabel[1];
    m_EquipValue = attriList.m_lstLabel[2];
    m_ScoreValue = attriList.m_lstLabel[3];
    m_LevelValue = attriList.m_lstLabel[4];
    m_JobName = attriList.m_lstLabel[5];
    m_PartName = attriList.m_lstLabel[6];
    m_DescLab = attriList.m_lstLabel[7];
    m_ShouHuLimit = attriList.m_lstLabel[8];
    m_GuildWarehouseScoreLab = attriList.m_lstLabel[9];
    if (attriList.m_lstLabel.Count > 10) {
      m_PracticeValue = attriList.m_lstLabel[10];
      m_ZhanJiaDescLab = attriList.m_lstLabel[11];
      m_ComponentValue = attriList.m_lstLabel[12];
      m_WarPetEquipDescLab = attriList.m_lstLabel[13];
    }

    // Sprite slot 5 is not read. m_QualitySprTr caches the quality frame's transform, under which
    // SetQualityEffectByName parents the quality effect copies.
    m_QualitySpr = attriList.m_lstSprite[0];
    m_QualitySprTr = m_QualitySpr.transform;
    m_UpOrDownSpr = attriList.m_lstSprite[1];
    m_SelfOrOther = attriList.m_lstSprite[2];
    m_SelfOrOther2 = attriList.m_lstSprite[3];
    m_BG = attriList.m_lstSprite[4];
    m_Sign = attriList.m_lstSprite[6];
    m_SliderBg = attriList.m_lstSprite[7];
    m_SliderFg = attriList.m_lstSprite[8];
    m_ItemTitle = attriList.m_lstSprite[9];
    m_SpecialBg = attriList.m_lstSprite[10];

    if (attriList.m_lstSprite.Count > 11) {
      m_SpecialBgNew = attriList.m_lstSprite[11];
    }

    // The transforms are cached once so the Init and UpdateSize paths can count and reuse section
    // children without repeated lookups. The optional roots get a transform only when bound.
    m_BaseRootTr = m_BaseRoot.transform;
    m_LegendRootTr = m_LegendRoot.transform;
    m_ExtinctAttrRootTr = m_ExtinctAttrRoot.transform;
    m_DiamonRootTr = m_DiamonRoot.transform;
    m_EquipGhostRootTr = m_EquipGhostRoot.transform;
    m_EquipZhuHunRootTr = m_EquipZhuHunRoot.transform;
    m_DescRootTr = m_DescRoot.transform;
    m_XiLianRootTr = m_XiLianRoot.transform;
    if (m_FusionRoot != null) {
      m_FusionRootTr = m_FusionRoot.transform;
    }

    if (m_ZhanJiaRoot != null) {
      m_ZhanJiaRootTr = m_ZhanJiaRoot.transform;
    }

    if (m_ZhanJiaCostRoot != null) {
      m_ZhanJiaCostRootTr = m_ZhanJiaCostRoot.transform;
    }

    if (m_SpecialEffectRoot != null) {
      m_SpecialEffectRootTr = m_SpecialEffectRoot.transform;
    }

    if (m_ZhanJiaDescRoot != null) {
      m_ZhanJiaDescRootTr = m_ZhanJiaDescRoot.transform;
    }

    if (m_StoneRoot != null) {
      m_StoneRootTr = m_StoneRoot.transform;
    }

    if (m_ShenZhuangRoot != null) {
      m_ShenZhuangRootTr = m_ShenZhuangRoot.transform;
    }

    if (m_EquipPassiveRoot != null) {
      m_EquipPassiveRootTr = m_EquipPassiveRoot.transform;
    }

    if (m_ShenZhuangStrengthenRoot != null) {
      m_ShenZhuangStrengthenRootTr = m_ShenZhuangStrengthenRoot.transform;
    }
  }

  /// <summary>
  /// This clears the copy-scene shop flag, so later tips do not keep calling SetSign from their
  /// UpdateSize pass after this panel is disabled. OnDestroy calls this too.
  /// </summary>
  public override void OnDisable() {
    GameManager.gameManager.OtherPlayerData.m_bCopySceneShopTip = false;
  }

  /// <summary>
  /// This hands the pooled icon back under the same SquareItemBig key that Init used to take it
  /// from GameObjPool.
  /// </summary>
  public override void OnPreDestroy() {
    base.OnPreDestroy();
    if (m_ItemCtrl != null) {
      Singleton<GameObjPool>.Instance.Put<UIItemCtrl>("SquareItemBig", m_ItemCtrl?.transform);
    }
  }

  public override void OnDestroy() {
    OnDisable();
  }

  /// <summary>
  /// Shows a ZhanJia item. The item and its control come from the player data pool, not from the
  /// arguments. When vItem is given, it decides which table row, attributes and combat value are
  /// shown. The pool item's season selects the owner marker, level, legend row and description. The
  /// method returns early, before any sizing, when no equipment row, no season data or no season
  /// base row is found.
  /// </summary>
  public void InitZhanJia(bool bIsEquiped, WELTATROShenWangEquip vItem = null, bool isHeChengUI = false) {
    m_BaseCombatPower = 0;
    m_AddCombatPower = 0;
    var _ZhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
    m_isHeChengUI = isHeChengUI;
    m_ZhanJiaItem = GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem;
    m_ZhanJiaItemCtrl = GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl;

    // The clone is created once per panel and reused. Later calls only rebind its ZhanJiaItemCtrl
    // and set the item id.
    if (mCItemClone == null) {
      mCItemClone = Instantiate(ZhanJiaItemPref, m_ItemRoot);
      mCItemClone.SetActive(true);
    }

    m_ZhanJiaTipsItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(mCItemClone);
    m_ZhanJiaTipsItemCtrl.IsShowCombat(false);
    m_ZhanJiaTipsItemCtrl.SetItem(m_ZhanJiaItem.TabId);
    m_ZhanJiaTipsItemCtrl.SetBtnOnClickNone();
    // The row is looked up in this order: vItem's TabId first, then the pooled control's
    // EquipData, then the equipment id stored in the data pool.
    if (vItem == null) {
      if (m_ZhanJiaItemCtrl != null) {
        m_ZhanJiaEquipData = m_ZhanJiaItemCtrl.EquipData;
      } else {
        m_ZhanJiaEquipData =
            DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .m_ZhanJiaEquipId);
      }
    } else {
      m_ZhanJiaEquipData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);

      // Compare arrows apply only to an item that is not worn. The worn piece comes from
      // GetZhanJiaByComponent with the item's season and component. Both arrows are green when the
      // shown item's combat is higher, red when it is lower and hidden on a tie. For example, worn
      // 900 and shown 1000 gives green.
      if (!bIsEquiped) {
        WELTATROSeasonData weltatroSeasonData = _ZhanJiaData.GetWELTATROSeasonDataByGuid(1, vItem.Guid);

        m_UpOrDownSpr.gameObject.SetActive(false);

        var equipInPack =
            _ZhanJiaData.GetZhanJiaByComponent(weltatroSeasonData.SeasonId, 2, vItem.Component);
        if (_ZhanJiaData.GetEquipCombat(equipInPack) < _ZhanJiaData.GetEquipCombat(vItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_green";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_green";
          m_Sign.gameObject.SetActive(true);
        } else if (_ZhanJiaData.GetEquipCombat(equipInPack) > _ZhanJiaData.GetEquipCombat(vItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_red";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_red";
          m_Sign.gameObject.SetActive(true);
        } else {
          m_UpOrDownSpr.gameObject.SetActive(false);
          m_Sign.gameObject.SetActive(false);
        }
      }
    }


    if (m_ZhanJiaEquipData == null) {
      return;
    }


    WELTATROSeasonData seasonDataByComponent = _ZhanJiaData.GetWELTATROSeasonDataByGuid(m_ZhanJiaItem.Guid);
    if (seasonDataByComponent == null) {
      return;
    }
    ExplainEquip.SetActive(false); ExplainShenShou.SetActive(false); ExplainZhanJia.SetActive(true);
    m_ShouHuLimit.gameObject.SetActive(false);
    // In the current season, the owner marker uses m_SelfOrOther. An item from another season uses
    // m_SelfOrOther2. Only an equipped item shows either one.
    if (seasonDataByComponent.SeasonId == _ZhanJiaData.CurrSeasonId) {
      m_SelfOrOther.gameObject.SetActive(bIsEquiped);
      m_SelfOrOther2.gameObject.SetActive(false);
    } else {
      m_SelfOrOther.gameObject.SetActive(false);
      m_SelfOrOther2.gameObject.SetActive(bIsEquiped);
    }

    m_QualitySpr.spriteName = Singleton<TipsManager>.Instance.GetQualityBg(m_ZhanJiaEquipData.Quality);
    SetZhanJiaQualityEffect(m_ZhanJiaEquipData.Quality);
    // The header level comes from GetLevelByComponent with the item's season, selector 1 and
    // component. It is 0 only when no pool item exists.
    int nLevel = m_ZhanJiaItem == null
        ? 0
        : _ZhanJiaData.GetLevelByComponent(seasonDataByComponent.SeasonId, 1, m_ZhanJiaItem.Component);
    if (vItem != null) {
      EquipUtils.InitZhanJiaEquipBaseInfo(m_ZhanJiaTipsItemCtrl, m_ZhanJiaEquipData, m_NameLab, nLevel, vItem);
    } else {
      EquipUtils.InitZhanJiaEquipBaseInfo(m_ZhanJiaTipsItemCtrl, m_ZhanJiaEquipData, m_NameLab, nLevel, m_ZhanJiaItem);
    }

    var zhanJiaTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonDataByComponent.SeasonId);

    if (zhanJiaTab == null) {
      return;
    }

    // The season text is dictionary entry 1150011 filled with the table's Info, each #r marker
    // becoming a line break. An item from another season gets entry 1150012 appended on a new
    // line.
    var seasonString = StrDictionary.GetClientDictionaryString(1150011,
      zhanJiaTab.Info.Replace("#r", "\n"));
    if (seasonDataByComponent.SeasonId != _ZhanJiaData.CurrSeasonId) {
      seasonString += "\n" + StrDictionary.GetClientDictionaryString(1150012);
    }

    m_ZhanJiaDescLab.text = zhanJiaTab.Tag;

    if (m_BaseTips != null) {
      GameObject item = null;
      // Every section uses the same reuse pattern: take child 0 if present, otherwise instantiate
      // the template under the root. Repeated calls therefore update one child rather than
      // stacking copies.
      if (m_BaseRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      // With a pool item, the real attributes are shown, preferring vItem. Without one, the
      // preview variant builds the section from the table row and the HeCheng flag.
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaEquipBaseAttr(vItem);
        } else {
          tip.InitZhanJiaEquipBaseAttr(m_ZhanJiaItem);
        }
      } else {
        tip.InitZhanJiaEquipBaseAttr_Preview(m_ZhanJiaEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }

    if (m_ZhanJiaTips != null) {
      GameObject item = null;
      if (m_ZhanJiaRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaRoot, m_ZhanJiaTips, false);
      } else {
        item = m_ZhanJiaRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<ZhanJiaDataTips>(item);
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaEquipBaseAttr(vItem);
        } else {
          tip.InitZhanJiaEquipBaseAttr(m_ZhanJiaItem);
        }
      } else {
        tip.InitZhanJiaEquipBaseAttr_Preview(m_ZhanJiaEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }

    // The legend section appears only when a legend row exists for the key season times 100000
    // plus TabId. For season 3 and TabId 1205, the key is 301205.
    if (m_LegendTips != null &&
        DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(seasonDataByComponent.SeasonId *
                 100000 + m_ZhanJiaItem.TabId) !=
        null) {
      GameObject item = null;
      if (m_LegendRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
      } else {
        item = m_LegendRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaMiracleAttr(vItem, seasonDataByComponent.SeasonId);
        } else {
          tip.InitZhanJiaMiracleAttr(m_ZhanJiaItem, seasonDataByComponent.SeasonId);
        }
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }

    if (m_ZhanJiaDescTips != null) {
      GameObject item = null;
      if (m_ZhanJiaDescRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaDescRoot, m_ZhanJiaDescTips, false);
      } else {
        item = m_ZhanJiaDescRootTr.GetChild(0).gameObject;
      }

      // The description child always receives the season text built above. Its height later
      // decides where the cost section starts.
      var tip = CheckAndAddComp<ZhanJiaDescTips>(item);

      if (m_ZhanJiaEquipData != null) {
        tip.InitZhanJiaDesc(seasonString);
      }
    }

    if (m_ZhanJiaCostTips != null) {
      GameObject item = null;
      if (m_ZhanJiaCostRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaCostRoot, m_ZhanJiaCostTips, false);
      } else {
        item = m_ZhanJiaCostRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<ZhanJiaCostTips>(item);

      if (m_ZhanJiaEquipData != null) {
        // An ExpType of -1 hides the reused cost child instead of filling it. A PassiveSkill of -1
        // does the same for the special-effect child below.
        if (m_ZhanJiaEquipData.ExpType != -1) {
          tip.InitZhanJiaCost(m_ZhanJiaEquipData);
        } else {
          item.SetActive(false);
        }
      }
    }


    if (m_SpecialEffectTips != null) {
      GameObject item = null;
      if (m_SpecialEffectRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_SpecialEffectRoot, m_SpecialEffectTips, false);
      } else {
        item = m_SpecialEffectRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<SpecialEffectTips>(item);

      if (m_ZhanJiaEquipData != null) {
        if (m_ZhanJiaEquipData.PassiveSkill != -1) {
          tip.InitZhanJiaEffectDesc(m_ZhanJiaEquipData);
        } else {
          item.SetActive(false);
        }
      }
    }

    // The type line is hidden for ZhanJia gear. The part line shows dictionary entry 1150054 plus
    // the component number, so component 2 reads entry 1150056.
    TypeLabObj.SetActive(false);
    m_ComponentValue.text = StrDictionary.GetClientDictionaryString(1150054 +
                                                                    m_ZhanJiaEquipData.Component);
    ComponentLabObj.SetActive(true);

    // The base value summed from the tips is replaced here by GetEquipCombat, while the added
    // value from the tips is kept. The score is equip combat plus AddCombatPower, truncated to
    // int. Without a pool item, the score shows entry 1662171.
    if (m_ZhanJiaItem != null) {
      if (vItem != null)
        m_BaseCombatPower = _ZhanJiaData.GetEquipCombat(vItem);
      else
        m_BaseCombatPower = _ZhanJiaData.GetEquipCombat(m_ZhanJiaItem);

      int nScore = (int)(m_BaseCombatPower + m_AddCombatPower);
      m_ScoreValue.text = nScore.ToString();
    } else {
      m_ScoreValue.text = StrDictionary.GetClientDictionaryString(1662171);
    }

    LevelLabObj.SetActive(false);
    // The practice level uses the item's season and component with selector 2. It is shown as xN
    // only when it is above zero, and only for equipped items.
    if (bIsEquiped) {
      int nLevelPractice = _ZhanJiaData.GetLevelByComponent(seasonDataByComponent.SeasonId, 2,
        m_ZhanJiaItem.Component);
      if (nLevelPractice > 0) {
        m_PracticeValue.text = $"x{nLevelPractice.ToString()}";
        PracticeLabObj.SetActive(true);
      } else {
        PracticeLabObj.SetActive(false);
      }
    } else {
      PracticeLabObj.SetActive(false);
    }
    
    // Layout must follow all the section fills, because UpdateSizeZhanJia reads each child's
    // active state and reported height.
    UpdateSizeZhanJia();
    if (m_ItemTitle != null && m_ItemTitle.gameObject.activeSelf) {
      m_ItemTitle.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Follows the same flow as InitZhanJia, with these differences. The season is always the current
  /// one, and the header level is 0. No compare arrows are computed; a given vItem just hides them.
  /// Only m_SelfOrOther is toggled, and the OnlyShow attribute calls are used.
  /// SetQualityEffect(int) sets the effect without touching the special backgrounds.
  /// </summary>
  public void InitZhanJiaOnlyShow(bool bIsEquiped, WELTATROShenWangEquip vItem = null, bool isHeChengUI = false) {
    m_BaseCombatPower = 0;
    m_AddCombatPower = 0;
    var _ZhanJiaData = GameManager.gameManager.PlayerDataPool.ZhanJiaData;
    m_isHeChengUI = isHeChengUI;
    m_ZhanJiaItem = GameManager.gameManager.PlayerDataPool.TipZhanJiaEquipItem;
    m_ZhanJiaItemCtrl = GameManager.gameManager.PlayerDataPool.ZhanJiaEquipItemCtrl;

    // This shares the same lazily created clone as every other non-common path.
    if (mCItemClone == null) {
      mCItemClone = Instantiate(ZhanJiaItemPref, m_ItemRoot);
      mCItemClone.SetActive(true);
    }

    m_ZhanJiaTipsItemCtrl = CheckAndAddComp<ZhanJiaItemCtrl>(mCItemClone);
    m_ZhanJiaTipsItemCtrl.IsShowCombat(false);
    m_ZhanJiaTipsItemCtrl.SetItem(m_ZhanJiaItem.TabId);
    m_ZhanJiaTipsItemCtrl.SetBtnOnClickNone();
    if (vItem == null) {
      if (m_ZhanJiaItemCtrl != null) {
        m_ZhanJiaEquipData = m_ZhanJiaItemCtrl.EquipData;
      } else {
        m_ZhanJiaEquipData =
            DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .m_ZhanJiaEquipId);
      }
    } else {
      m_ZhanJiaEquipData = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
      // Passing an item hides both compare arrows, because this view does no comparison.
      m_UpOrDownSpr.gameObject.SetActive(false);
      m_Sign.gameObject.SetActive(false);
    }

    if (m_ZhanJiaEquipData == null) {
      return;
    }

    ExplainEquip.SetActive(false); ExplainShenShou.SetActive(false); ExplainZhanJia.SetActive(true);
    m_ShouHuLimit.gameObject.SetActive(false);
    m_SelfOrOther.gameObject.SetActive(bIsEquiped);
    m_QualitySpr.spriteName = Singleton<TipsManager>.Instance.GetQualityBg(m_ZhanJiaEquipData.Quality);
    SetQualityEffect(m_ZhanJiaEquipData.Quality);
    // The season is the current one rather than the item's own, so the legend key, description
    // text and practice level all use current-season rows.
    int nSeasonId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurrSeasonId;
    int nLevel = 0;
    if (vItem != null) {
      EquipUtils.InitZhanJiaEquipBaseInfo(m_ZhanJiaTipsItemCtrl, m_ZhanJiaEquipData, m_NameLab, nLevel, vItem);
    } else {
      EquipUtils.InitZhanJiaEquipBaseInfo(m_ZhanJiaTipsItemCtrl, m_ZhanJiaEquipData, m_NameLab, nLevel, m_ZhanJiaItem);
    }

    var zhanJiaTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(nSeasonId);

    if (zhanJiaTab == null) {
      return;
    }

    var seasonString = StrDictionary.GetClientDictionaryString(1150011,
      zhanJiaTab.Info.Replace("#r", "\n"));
    if (nSeasonId != _ZhanJiaData.CurrSeasonId) {
      seasonString += "\n" + StrDictionary.GetClientDictionaryString(1150012);
    }

    m_ZhanJiaDescLab.text = zhanJiaTab.Tag;

    // The base section reuses child 0 and fills it through the OnlyShow variant when a pool item
    // exists, or through the preview variant otherwise.
    if (m_BaseTips != null) {
      GameObject item = null;
      if (m_BaseRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaEquipBaseAttrOnlyShow(vItem);
        } else {
          tip.InitZhanJiaEquipBaseAttrOnlyShow(m_ZhanJiaItem);
        }
      } else {
        tip.InitZhanJiaEquipBaseAttr_Preview(m_ZhanJiaEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }
    if (m_ZhanJiaTips != null) {
      GameObject item = null;
      if (m_ZhanJiaRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaRoot, m_ZhanJiaTips, false);
      } else {
        item = m_ZhanJiaRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<ZhanJiaDataTips>(item);
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaEquipBaseAttrOnlyShow(vItem);
        } else {
          tip.InitZhanJiaEquipBaseAttrOnlyShow(m_ZhanJiaItem);
        }
      } else {
        tip.InitZhanJiaEquipBaseAttr_Preview(m_ZhanJiaEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }
    // The legend row key uses the current season: season times 100000 plus the pool item's TabId.
    if (m_LegendTips != null &&
        DataInstance<Tab_ShenWangZhanJiaLegendAttr>.Instance.GetDataById(nSeasonId *
                    100000 + m_ZhanJiaItem.TabId) !=
        null) {
      GameObject item = null;
      if (m_LegendRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
      } else {
        item = m_LegendRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
      if (m_ZhanJiaItem != null) {
        if (vItem != null) {
          tip.InitZhanJiaMiracleAttrOnlyShow(vItem, nSeasonId);
        } else {
          tip.InitZhanJiaMiracleAttrOnlyShow(m_ZhanJiaItem, nSeasonId);
        }
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }

    if (m_ZhanJiaDescTips != null) {
      GameObject item = null;
      if (m_ZhanJiaDescRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaDescRoot, m_ZhanJiaDescTips, false);
      } else {
        item = m_ZhanJiaDescRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<ZhanJiaDescTips>(item);

      if (m_ZhanJiaEquipData != null) {
        tip.InitZhanJiaDesc(seasonString);
      }
    }

    // The cost and special-effect sections follow the same -1 rules as in InitZhanJia.
    if (m_ZhanJiaCostTips != null) {
      GameObject item = null;
      if (m_ZhanJiaCostRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_ZhanJiaCostRoot, m_ZhanJiaCostTips, false);
      } else {
        item = m_ZhanJiaCostRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<ZhanJiaCostTips>(item);

      if (m_ZhanJiaEquipData != null) {
        if (m_ZhanJiaEquipData.ExpType != -1) {
          tip.InitZhanJiaCost(m_ZhanJiaEquipData);
        } else {
          item.SetActive(false);
        }
      }
    }


    if (m_SpecialEffectTips != null) {
      GameObject item = null;
      if (m_SpecialEffectRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_SpecialEffectRoot, m_SpecialEffectTips, false);
      } else {
        item = m_SpecialEffectRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<SpecialEffectTips>(item);

      if (m_ZhanJiaEquipData != null) {
        if (m_ZhanJiaEquipData.PassiveSkill != -1) {
          tip.InitZhanJiaEffectDesc(m_ZhanJiaEquipData);
        } else {
          item.SetActive(false);
        }
      }
    }

    TypeLabObj.SetActive(false);
    m_ComponentValue.text = StrDictionary.GetClientDictionaryString(1150054 +
                                                                    m_ZhanJiaEquipData.Component);
    ComponentLabObj.SetActive(true);

    // The score is equip combat plus the AddCombatPower gathered from the tips, or entry 1662171
    // without a pool item.
    if (m_ZhanJiaItem != null) {
      if (vItem != null)
        m_BaseCombatPower = _ZhanJiaData.GetEquipCombat(vItem);
      else
        m_BaseCombatPower = _ZhanJiaData.GetEquipCombat(m_ZhanJiaItem);

      int nScore = (int)(m_BaseCombatPower + m_AddCombatPower);
      m_ScoreValue.text = nScore.ToString();
    } else {
      m_ScoreValue.text = StrDictionary.GetClientDictionaryString(1662171);
    }

    LevelLabObj.SetActive(false);
    if (bIsEquiped) {
      int nLevelPractice = _ZhanJiaData.GetLevelByComponent(nSeasonId, 2,
        m_ZhanJiaItem.Component);
      if (nLevelPractice > 0) {
        m_PracticeValue.text = $"x{nLevelPractice.ToString()}";
        PracticeLabObj.SetActive(true);
      } else {
        PracticeLabObj.SetActive(false);
      }
    } else {
      PracticeLabObj.SetActive(false);
    }
    
    UpdateSizeZhanJia();
    if (m_ItemTitle != null && m_ItemTitle.gameObject.activeSelf) {
      m_ItemTitle.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Shows a ShenShou equipment item. nUnitId names the unit whose worn equipment is used for
  /// comparison and is kept in m_ShenShouUnitId. Unlike the ZhanJia path, only the legend tip's
  /// BaseCombatPower is added. The equip value label and the score label are both filled.
  /// </summary>
  public void InitShenShou(bool bIsEquiped, int nUnitId, WELTATROShenShouItem vItem = null, bool isHeChengUI = false) {
    m_BaseCombatPower = 0;
    m_AddCombatPower = 0;
    m_isHeChengUI = isHeChengUI;
    m_ShenShouItem = GameManager.gameManager.PlayerDataPool.TipShenShouEquipItem;
    m_ShenShouItemCtrl = GameManager.gameManager.PlayerDataPool.ShenShouEquipItemCtrl;

    if (mCItemClone == null) {
      mCItemClone = Instantiate(ShenShouItemPref, m_ItemRoot);
      mCItemClone.SetActive(true);
    }

    m_ShenShouTipsItemCtrl = CheckAndAddComp<ShenShouItemCtrl>(mCItemClone);

    m_ShenShouUnitId = nUnitId;
    // The row lookup order matches the ZhanJia path: vItem's Id first, then the pooled control's
    // EquipData, then the stored equipment id.
    if (vItem == null) {
      if (m_ShenShouItemCtrl != null) {
        m_ShenShouEquipData = m_ShenShouItemCtrl.EquipData;
      } else {
        m_ShenShouEquipData =
            DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .m_ShenShouEquipId);
      }
    } else {
      m_ShenShouEquipData = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);

      if (!bIsEquiped) {
        m_UpOrDownSpr.gameObject.SetActive(false);

        var shenShouUnitInPack = GameManager.gameManager.PlayerDataPool.ShenShouData.GetShenShouUnitById(
          m_ShenShouUnitId);
        WELTATROShenShouItem vEquipInPack = null;
        Tab_ShenShouEquipBase tabEquipInpack = null;
        // This is a linear search over the unit's worn equipment for the first piece whose table
        // Component matches the shown item's. vEquipInPack stays null when that slot is empty, and
        // the null is passed to GetEquipCombat as is.
        for (int i = 0; i < shenShouUnitInPack.Equipment.Count; i++) {
          tabEquipInpack = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(shenShouUnitInPack.Equipment[i].Id);
          if (tabEquipInpack != null && tabEquipInpack.Component == m_ShenShouEquipData.Component) {
            vEquipInPack = shenShouUnitInPack.Equipment[i];
            break;
          }
        }

        // The shown side of the comparison is the pool item m_ShenShouItem, not vItem. Both arrows
        // are green when the worn piece scores lower, red when it scores higher and hidden on a
        // tie.
        if (GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(vEquipInPack) <
            GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(m_ShenShouItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_green";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_green";
          m_Sign.gameObject.SetActive(true);
        } else if (GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(vEquipInPack) >
                   GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(m_ShenShouItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_red";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_red";
          m_Sign.gameObject.SetActive(true);
        } else {
          m_UpOrDownSpr.gameObject.SetActive(false);
          m_Sign.gameObject.SetActive(false);
        }
      }
    }


    if (m_ShenShouEquipData == null) {
      return;
    }

    ExplainEquip.SetActive(false); ExplainShenShou.SetActive(true);
    m_ShouHuLimit.gameObject.SetActive(false);
    m_SelfOrOther.gameObject.SetActive(bIsEquiped);
    m_QualitySpr.spriteName =
        Singleton<TipsManager>.Instance.GetQualityBg(m_ShenShouEquipData.Quality);
    SetQualityEffect(m_ShenShouEquipData.Quality);
    // This also shows the common special background for this quality. It does nothing when
    // m_SpecialBgNew is not bound.
    IsShowCommSpecialBgByQuality(true, m_ShenShouEquipData.Quality);

    // The header level is the item's Level, taken from vItem first and then the pool item, or 0.
    // The -1 argument is passed through unchanged.
    if (vItem != null) {
      EquipUtils.InitPetEquipBaseInfo(m_ShenShouTipsItemCtrl, m_ShenShouEquipData, m_NameLab,
        vItem == null ? 0 : vItem.Level, -1, vItem);
    } else {
      EquipUtils.InitPetEquipBaseInfo(m_ShenShouTipsItemCtrl, m_ShenShouEquipData, m_NameLab,
        m_ShenShouItem == null ? 0 : m_ShenShouItem.Level, -1, m_ShenShouItem);
    }

    // The description takes the table Tips text with each #r marker turned into a line break, as
    // every description field of this panel does.
    m_ShenShouDescLab.text = m_ShenShouEquipData.Tips.Replace("#r", "\n");

    if (m_BaseTips != null) {
      GameObject item = null;
      if (m_BaseRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      if (m_ShenShouItem != null) {
        if (vItem != null) {
          tip.InitPetEquipBaseAttr(vItem);
        } else {
          tip.InitPetEquipBaseAttr(m_ShenShouItem);
        }
      } else {
        tip.InitPetEquipBaseAttr_Preview(m_ShenShouEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }

    if (m_LegendTips != null) {
      GameObject item = null;
      if (m_LegendRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
      } else {
        item = m_LegendRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
      // With no pool item, the legend shows the random preview attributes for the table row.
      if (m_ShenShouItem != null) {
        if (vItem != null) {
          tip.InitMiracleAttr(vItem);
        } else {
          tip.InitMiracleAttr(m_ShenShouItem);
        }
      } else {
        tip.InitRandomMiracleAttr(m_ShenShouEquipData);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
    }

    // The equip label shows the equip combat alone, and the score adds the AddCombatPower that
    // only the base tip contributes here. For example, combat 1200.0 plus added 85.5 shows 1200
    // and 1285.
    if (m_ShenShouItem != null) {
      if (vItem != null) {
        m_BaseCombatPower = GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(vItem);
      } else {
        m_BaseCombatPower = GameManager.gameManager.PlayerDataPool.ShenShouData.GetEquipCombat(m_ShenShouItem);
      }

      m_EquipValue.text = string.Format("{0}", (int)m_BaseCombatPower);

      int nScore = (int)(m_BaseCombatPower + m_AddCombatPower);
      m_ScoreValue.text = nScore.ToString();
    } else {
      m_EquipValue.text = StrDictionary.GetClientDictionaryString(1662171);
      m_ScoreValue.text = StrDictionary.GetClientDictionaryString(1662171);
    }

    LevelLabObj.SetActive(false);

    UpdateSizeShenShou();
    if (m_ItemTitle != null && m_ItemTitle.gameObject.activeSelf) {
      m_ItemTitle.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Has the same shape as InitShenShou for war-pet gear. The unit is looked up with
  /// GetWarPetUnitByGuid using nUnitId, and the header level is StrengthenLevel. The description
  /// goes to m_WarPetEquipDescLab, and sizing runs through UpdateSizeWarPetEquip. The legend
  /// section is left out in the HeCheng view.
  /// </summary>
  public void InitWarPetEquip(bool bIsEquiped, int nUnitId, WELTATROWarPetEquipData vItem = null, bool isHeChengUI = false) {
    m_BaseCombatPower = 0;
    m_AddCombatPower = 0;
    m_isHeChengUI = isHeChengUI;
    m_WarPetEquipItem = GameManager.gameManager.PlayerDataPool.TipCombatPetEquipItem;
    m_WarPetEquipItemCtrl = GameManager.gameManager.PlayerDataPool.CombatPetEquipItemCtrl;

    if (mCItemClone == null) {
      mCItemClone = Instantiate(WarPetEquipItemPref, m_ItemRoot);
      mCItemClone.SetActive(true);
    }

    m_WarPetEquipTipsItemCtrl = CheckAndAddComp<CombatPetItemCtrl>(mCItemClone);

    m_WarPetEquipUnitId = nUnitId;
    if (vItem == null) {
      if (m_WarPetEquipItemCtrl != null) {
        m_WarPetEquipData = m_WarPetEquipItemCtrl.EquipData;
      } else {
        m_WarPetEquipData =
            DataInstance<Tab_WarPetEquip>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool
                .m_WarPetEquipId);
      }
    } else {
      m_WarPetEquipData = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem.TabId);

      if (!bIsEquiped) {
        m_UpOrDownSpr.gameObject.SetActive(false);

        var warpetUnitInPack = GameManager.gameManager.PlayerDataPool.WarPetData.GetWarPetUnitByGuid(
          m_WarPetEquipUnitId);
        WELTATROWarPetEquipData vEquipInPack = null;
        Tab_WarPetEquip tabEquipInpack = null;
        // Searches the unit's EquipedList for the first piece with the same table Component.
        // vEquipInPack stays null when none matches.
        for (int i = 0; i < warpetUnitInPack.EquipedList.Count; i++) {
          tabEquipInpack = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(warpetUnitInPack.EquipedList[i].TabId);
          if (tabEquipInpack != null && tabEquipInpack.Component == m_WarPetEquipData.Component) {
            vEquipInPack = warpetUnitInPack.EquipedList[i];
            break;
          }
        }

        // The same arrow rule as the ShenShou path applies, comparing the worn piece with the pool
        // item m_WarPetEquipItem.
        if (GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(vEquipInPack) <
            GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(m_WarPetEquipItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_green";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_green";
          m_Sign.gameObject.SetActive(true);
        } else if (GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(vEquipInPack) >
                   GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(m_WarPetEquipItem)) {
          m_UpOrDownSpr.spriteName = "tips_jiantou_red";
          m_UpOrDownSpr.gameObject.SetActive(true);

          m_Sign.spriteName = "tips_jiantou_red";
          m_Sign.gameObject.SetActive(true);
        } else {
          m_UpOrDownSpr.gameObject.SetActive(false);
          m_Sign.gameObject.SetActive(false);
        }
      }
    }


    if (m_WarPetEquipData == null) {
      return;
    }

    ExplainEquip.SetActive(false); ExplainShenShou.SetActive(false); ExplainWarPetEquip.SetActive(true);
    m_ShouHuLimit.gameObject.SetActive(false);
    m_SelfOrOther.gameObject.SetActive(bIsEquiped);
    m_QualitySpr.spriteName = Singleton<TipsManager>.Instance.GetQualityBg(m_WarPetEquipData.Quality);
    SetQualityEffect(m_WarPetEquipData.Quality);

    if (vItem != null) {
      EquipUtils.InitWarPetEquipBaseInfo(m_WarPetEquipTipsItemCtrl, m_WarPetEquipData, m_NameLab,
        vItem == null ? 0 : vItem.StrengthenLevel, -1, vItem);
    } else {
      EquipUtils.InitWarPetEquipBaseInfo(m_WarPetEquipTipsItemCtrl, m_WarPetEquipData, m_NameLab,
        m_WarPetEquipItem == null ? 0 : m_WarPetEquipItem.StrengthenLevel, -1, m_WarPetEquipItem);
    }

    m_WarPetEquipDescLab.text = m_WarPetEquipData.Tips.Replace("#r", "\n");

    if (m_BaseTips != null) {
      GameObject item = null;
      if (m_BaseRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      if (m_WarPetEquipItem != null) {
        if (vItem != null) {
          tip.InitWarPetEquipBaseAttr(vItem);
        } else {
          tip.InitWarPetEquipBaseAttr(m_WarPetEquipItem);
        }
      } else {
        tip.InitWarPetEquipBaseAttr_Preview(m_WarPetEquipData, m_isHeChengUI);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
      m_AddCombatPower += tip.AddCombatPower;
    }


    // In the HeCheng view, both the legend template and any existing legend child are switched
    // off, so UpdateSizeWarPetEquip skips the section. Outside that view, they are switched back
    // on before being filled.
    m_LegendTips.SetActive(!isHeChengUI);
    if (m_LegendRootTr.childCount > 0) {
      m_LegendRootTr.GetChild(0).gameObject.SetActive(!isHeChengUI);
    }
    if (!isHeChengUI && m_LegendTips != null) {
      GameObject item = null;
      if (m_LegendRootTr.childCount == 0) {
        item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
      } else {
        item = m_LegendRootTr.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
      if (m_WarPetEquipItem != null) {
        if (vItem != null) {
          tip.InitMiracleAttr(vItem);
        } else {
          tip.InitMiracleAttr(m_WarPetEquipItem);
        }
      } else {
        tip.InitRandomMiracleAttr(m_WarPetEquipData);
      }

      m_BaseCombatPower += tip.BaseCombatPower;
    }

    // The equip value is the war-pet combat alone, and the score adds AddCombatPower from the
    // tips. Both labels show entry 1662171 when there is no pool item.
    if (m_WarPetEquipItem != null) {
      if (vItem != null) {
        m_BaseCombatPower = GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(vItem);
      } else {
        m_BaseCombatPower = GameManager.gameManager.PlayerDataPool.WarPetData.GetEquipCombat(m_WarPetEquipItem);
      }

      m_EquipValue.text = string.Format("{0}", (int)m_BaseCombatPower);

      int nScore = (int)(m_BaseCombatPower + m_AddCombatPower);
      m_ScoreValue.text = nScore.ToString();
    } else {
      m_EquipValue.text = StrDictionary.GetClientDictionaryString(1662171);
      m_ScoreValue.text = StrDictionary.GetClientDictionaryString(1662171);
    }


    LevelLabObj.SetActive(false);

    UpdateSizeWarPetEquip();
    if (m_ItemTitle != null && m_ItemTitle.gameObject.activeSelf) {
      m_ItemTitle.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// These unit ids drive the compare lookups. Each stays -1 until its Init call stores the passed
  /// id.
  /// </summary>
  private int m_ShenShouUnitId = -1;

  private int m_WarPetEquipUnitId = -1;

  /// <summary>
  /// This is the icon clone shared by the ZhanJia, ShenShou and war-pet paths. It is built from the
  /// prefab of whichever of these calls runs first, and later calls reuse it.
  /// </summary>
  private GameObject mCItemClone;
  private AttributeList attriList;
  private GameObject m_QualityEffect_Cheng;
  private GameObject m_QualityEffect_Hong;
  private GameObject m_QualityEffect_Jin;
  private GameObject m_QualityEffect_TGHong;
  private GameObject m_QualityEffect_TGJin;
  private GameObject m_QualityEffect_Pink;
  private GameObject m_QualityEffect_CaiLow;
  private GameObject m_QualityEffect_CaiHigh;

  /// <summary>
  /// These are the child names given to instantiated effect copies, so SetQualityEffectByName can
  /// find an existing copy under the quality frame with Transform.Find instead of creating another.
  /// </summary>
  private string m_QualityEffect_Cheng_Name = "m_QualityEffect_Cheng_Name";
  private string m_QualityEffect_Hong_Name = "m_QualityEffect_Hong_Name";
  private string m_QualityEffect_Jin_Name = "m_QualityEffect_Jin_Name";
  private string m_QualityEffect_TGHong_Name = "m_QualityEffect_TGHong_Name";
  private string m_QualityEffect_TGJin_Name = "m_QualityEffect_TGJin_Name";
  private string m_QualityEffect_Pink_Name = "m_QualityEffect_Pink_Name";
  private string m_QualityEffect_CaiLow_Name = "m_QualityEffect_CaiLow_Name";
  private string m_QualityEffect_CaiHigh_Name = "m_QualityEffect_CaiHigh_Name";


  /// <summary>
  /// ShenShou state from the last InitShenShou call. m_ShenShouItemCtrl is the data pool's control,
  /// while m_ShenShouTipsItemCtrl sits on the shared clone.
  /// </summary>
  private WELTATROShenShouItem m_ShenShouItem = null;
  private ShenShouItemCtrl m_ShenShouItemCtrl;
  private ShenShouItemCtrl m_ShenShouTipsItemCtrl;
  private bool m_IsShenShouEquiped;
  private Tab_ShenShouEquipBase m_ShenShouEquipData = null;
  private GameObject ExplainEquip;
  private GameObject ExplainShenShou;
  private UILabel m_ShenShouDescLab;
  private GameObject ShenShouItemPref;
  private GameObject LevelLabObj;

  /// <summary>
  /// War-pet state from the last InitWarPetEquip call, split the same way between the pool control
  /// and the clone's control.
  /// </summary>
  private WELTATROWarPetEquipData m_WarPetEquipItem = null;
  private CombatPetItemCtrl m_WarPetEquipItemCtrl;
  private CombatPetItemCtrl m_WarPetEquipTipsItemCtrl;
  private GameObject WarPetEquipItemPref;
  private Tab_WarPetEquip m_WarPetEquipData = null;
  private GameObject ExplainWarPetEquip;


  private UILabel m_WarPetEquipDescLab;


  /// <summary>
  /// ZhanJia state from the last InitZhanJia or InitZhanJiaOnlyShow call, split the same way
  /// between the pool control and the clone's control.
  /// </summary>
  private WELTATROShenWangEquip m_ZhanJiaItem = null;
  private ZhanJiaItemCtrl m_ZhanJiaItemCtrl;
  private ZhanJiaItemCtrl m_ZhanJiaTipsItemCtrl;
  private bool m_IsZhanJiaEquiped;
  private Tab_ShenWangZhanJiaEquip m_ZhanJiaEquipData = null;
  private GameObject ExplainZhanJia;
  private UILabel m_ZhanJiaDescLab;
  private GameObject ZhanJiaItemPref;
  private GameObject PracticeLabObj;

  private UILabel m_PracticeValue;
  private GameObject TypeLabObj;

  private GameObject ComponentLabObj;
  private UILabel m_ComponentValue;

  /// <summary>
  /// m_ShowModel and m_UIModel hold the model preview that TipsPreview shows or hides.
  /// </summary>
  private GameObject m_ShowModel;

  private UIModel m_UIModel;
  /// <summary>
  /// Init stores m_bCompose, and TipsPreview then refuses to show a model. m_isHeChengUI is passed
  /// to the section tips so they pick their HeCheng variants.
  /// </summary>
  private bool m_bCompose = false;
  private bool m_isHeChengUI = false;

  /// <summary>
  /// Shows a common equipment item. vCommonEquip takes priority over nOtherItem.Equip, and with
  /// neither the method returns before changing the panel. nAttrTypeList chooses which attribute
  /// sections to build, in order. bIsOther switches the sections to another player's ShowItem data.
  /// isCompose enables the owner and compare markers, and isCollect changes which suit is used as
  /// the comparison baseline.
  /// </summary>
  public void Init(List<int> nAttrTypeList, CItem vCommonEquip, bool isCompose, bool bIsOther = false,
      ShowItem nOtherItem = null, bool isHeChengUI = false, bool isCollect = false) {
    m_isHeChengUI = isHeChengUI;
    m_bCompose = isCompose;
    m_BaseCombatPower = 0;
    m_AddCombatPower = 0;
    // The pooled icon is fetched only while both the clone field and the icon field are null, so
    // later calls reuse the icon taken first.
    if (mCItemClone == null && m_ItemCtrl == null) {
      var item = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
      m_ItemCtrl = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_ItemRoot, true, item);
    }

    CItem vEquip = null;

    if (vCommonEquip != null) {
      vEquip = vCommonEquip;
    } else if (nOtherItem != null) {
      vEquip = nOtherItem.Equip;
    }

    if (vEquip == null) {
      return;
    }

    var tabEquip = vEquip.GetEquipAttrTab;
    var tabInfo = vEquip.GetCommonItemTab;
    // The icon is refreshed with a show-type mask built by GetBitNumOfItemShowTypeList from the
    // single value BagDetailFromOther.
    m_ItemCtrl.ChangeItem(vEquip, Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.BagDetailFromOther));
    m_QualitySpr.spriteName = vEquip.GetTipQualityBg();
    SetQualityEffect(vEquip);
    // A NamePrefix of "-1" is left out; any other prefix is placed before the name.
    if (tabInfo.NamePrefix == "-1") {
      m_NameLab.text = tabInfo.Name;
    } else {
      m_NameLab.text = tabInfo.NamePrefix + tabInfo.Name;
    }

    // Component 10 with a GUID of zero or more gets the time-limit line filled by CheckShouHuLab.
    // Every other item hides that line.
    if (tabEquip.Component == 10 && vEquip.ItemGuid >= 0) {
      m_ShouHuLimit.gameObject.SetActive(true);
      CheckShouHuLab(vEquip);
    } else {
      m_ShouHuLimit.gameObject.SetActive(false);
    }

    //顯示強化等級
    bool bIsFirstBag = false;
    int nStrengthenLvl = 0;
    // The strengthen level applies only to items found by GUID in EquipPack. It is read from
    // EquipStrengthenLvl by the item's component, so it follows the slot rather than the item.
    List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
    for (int i = 0; i < list.Count; i++) {
      if (list[i].ItemGuid == vEquip.ItemGuid) {
        bIsFirstBag = true;
        break;
      }
    }
    if (bIsFirstBag) {
      nStrengthenLvl =
          GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[tabEquip.Component];
    }

    // A positive level appends a green NGUI colour tag, so name X at level 5 becomes "X
    // [34BA45]+5[-]". Otherwise the whole name is wrapped in the colour for its quality. Each
    // MyStrBuilder is taken from its pool and recycled right after use.
    if (nStrengthenLvl > 0) {
      var mStrBuilder = MyStrBuilder.Get();
      mStrBuilder.Append(m_NameLab.text);
      mStrBuilder.Append(" [34BA45]+");
      mStrBuilder.Append(nStrengthenLvl);
      mStrBuilder.Append("[-]");
      var str = mStrBuilder.ToString();
      MyStrBuilder.Recycle(mStrBuilder);
      m_NameLab.text = str;
    } else {
      var mStrBuilder = MyStrBuilder.Get();
      mStrBuilder.Append(Utils.GetFellowNameColor(tabInfo.Quality));
      mStrBuilder.Append(m_NameLab.text);
      mStrBuilder.Append("[-]");
      var str = mStrBuilder.ToString();
      MyStrBuilder.Recycle(mStrBuilder);
      m_NameLab.text = str;
    }

    //顯示捐獻值
    List<CItem> guildBagList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
    // bIsOwn searches EquipPack by GUID. It drives both the score panel and the owner marker
    // below.
    bool bIsOwn = false;
    for (int i = 0; i < guildBagList.Count; i++) {
      if (vEquip.ItemGuid == guildBagList[i].ItemGuid) {
        bIsOwn = true;
        break;
      }
    }
    // The donation score shows only while UI 226 is open and the item is not in EquipPack. It is
    // red F93F4C when GuildWarehouseMoney is below UseParam and green 34BA45 when it is enough.
    // FBFFFF replaces both whenever guildBagMark is set.
    if (UIManager.GetUIByUIInfo(226) != null && !bIsOwn) {
      m_GuildWarehouseScorePanel.SetActive(true);
      var colorStr = "[F93F4C]";
      if (GameManager.gameManager.PlayerDataPool.GuildWarehouseMoney >= tabInfo.UseParam) {
        colorStr = "[34BA45]";
      }

      if (GuildWarehousePanel.guildBagMark) {
        colorStr = "[FBFFFF]";
      }

      m_GuildWarehouseScoreLab.text = colorStr + tabInfo.UseParam;
    } else {
      m_GuildWarehouseScorePanel.SetActive(false);
    }

    //装备中标识
    if (isCompose) {
      // Marker priority: membership in the current favourite suit shows m_SelfOrOther2, an owned
      // item shows the equipped sign, and anything else is compared by combat value. Outside
      // compose mode, all markers are hidden.
      var _setDataIsEquiped = false;
      #region 套装
      var suitEquipData = GameManager.Instance.PlayerDataPool.SuitEquipData;
      if (suitEquipData != null) {
        var curSuitEquipData = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex);

        if (curSuitEquipData != null && curSuitEquipData.GetItemByGuid(vEquip.ItemGuid) != null) {
          _setDataIsEquiped = true;
        }
      }
      #endregion

      if (_setDataIsEquiped) {
        m_SelfOrOther2.gameObject.SetActive(true);
        m_SelfOrOther.gameObject.SetActive(false);

        m_UpOrDownSpr.gameObject.SetActive(false);
        m_Sign.gameObject.SetActive(false);
      } else if (bIsOwn) {
        m_SelfOrOther2.gameObject.SetActive(false);
        m_SelfOrOther.gameObject.SetActive(true);

        m_UpOrDownSpr.gameObject.SetActive(false);
        m_Sign.gameObject.SetActive(false);

        m_SelfOrOther.spriteName = "tips_sign_yizhuangbei";
      } else {
        var curCompomentCombatValue = 0;
        // In collect mode, the baseline is the same-component piece of the default suit, replaced
        // by the current favourite suit's piece when that exists. Otherwise it is the first
        // EquipPack item with the same component. With no match the baseline stays 0, so any item
        // with positive combat shows green.
        if (isCollect) {
          if (suitEquipData != null) {
            var curSuitEquipDate = suitEquipData.GetSuitEquipData(suitEquipData.GetDefaultSuitEquipIndex());
            if (curSuitEquipDate != null) {
              var defaultSuitComList = curSuitEquipDate.GetEquipedItemByComponent(vEquip.GetEquipAttrTab.Component);
              if (defaultSuitComList != null) {
                curCompomentCombatValue = defaultSuitComList.GetCombatValue();
              }
            }

            curSuitEquipDate = suitEquipData.GetSuitEquipData(suitEquipData.CurrentFavIndex);
            if (curSuitEquipDate != null) {
              var curSuitComList = curSuitEquipDate.GetEquipedItemByComponent(vEquip.GetEquipAttrTab.Component);
              if (curSuitComList != null) {
                curCompomentCombatValue = curSuitComList.GetCombatValue();
              }
            }
          }
        } else {
          for (int i = 0; i < guildBagList.Count; i++) {
            if (guildBagList[i].GetEquipAttrTab.Component == vEquip.GetEquipAttrTab.Component) {
              curCompomentCombatValue = guildBagList[i].GetCombatValue();
              break;
            }
          }
        }
        m_UpOrDownSpr.gameObject.SetActive(true);
        m_Sign.gameObject.SetActive(true);

        // Higher combat shows the recommend sign with green arrows. Lower combat shows red arrows
        // with the sign hidden. A tie hides all three.
        if (vEquip.GetCombatValue() > curCompomentCombatValue) {
          m_SelfOrOther.gameObject.SetActive(true);
          m_SelfOrOther.spriteName = "tips_sign_tuijian";
          m_UpOrDownSpr.spriteName = "tips_jiantou_green";
          m_Sign.spriteName = "tips_jiantou_green";
        } else if (vEquip.GetCombatValue() < curCompomentCombatValue) {
          m_SelfOrOther.gameObject.SetActive(false);
          m_UpOrDownSpr.spriteName = "tips_jiantou_red";
          m_Sign.spriteName = "tips_jiantou_red";
        } else {
          m_SelfOrOther.gameObject.SetActive(false);
          m_UpOrDownSpr.gameObject.SetActive(false);
          m_Sign.gameObject.SetActive(false);
        }
      }
    } else {
      m_SelfOrOther.gameObject.SetActive(false);
      m_UpOrDownSpr.gameObject.SetActive(false);
      m_Sign.gameObject.SetActive(false);
    }

    //附带数据
    string levelStr = string.Empty;
    // For ShenZhuang items, the part text passes JieLvl and the part name to dictionary format
    // 7223; for other items, JieLvl is concatenated with the part name. Components 8 and 9 share
    // entry 1662190. Any component outside 0 to 10 leaves the text empty.
    int pos = tabEquip.Component;
    if (tabEquip.IsShenZhuang) {
      switch (pos) {
        case 0:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662182));
          break;
        case 1:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662183));
          break;
        case 2:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662184));
          break;
        case 3:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662185));
          break;
        case 4:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662186));
          break;
        case 5:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662187));
          break;
        case 6:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662188));
          break;
        case 7:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662189));
          break;
        case 8:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662190));
          break;
        case 9:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662190));
          break;
        case 10:
          levelStr = StrDictionary.GetClientDictionaryString(7223, tabEquip.JieLvl,
            StrDictionary.GetClientDictionaryString(1662191));
          break;
        default:
          break;
      }
    } else {
      switch (pos) {
        case 0:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662182);
          break;
        case 1:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662183);
          break;
        case 2:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662184);
          break;
        case 3:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662185);
          break;
        case 4:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662186);
          break;
        case 5:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662187);
          break;
        case 6:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662188);
          break;
        case 7:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662189);
          break;
        case 8:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662190);
          break;
        case 9:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662190);
          break;
        case 10:
          levelStr = tabEquip.JieLvl + StrDictionary.GetClientDictionaryString(1662191);
          break;
        default:
          break;
      }
    }

    m_PartName.text = levelStr;

    // MenPaiRequire picks the job row, and when GetChangJobLvl returns text it is added in
    // brackets. The colour is red F93F4C when IsFitMenPai fails and dac898 otherwise. With no row,
    // the line shows entry 1662180.
    if (m_JobName != null) {
      var requireId = tabInfo.MenPaiRequire;
      var menPaiTab = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(requireId);
      if (menPaiTab != null) {
        if (string.IsNullOrEmpty(EquipUtils.GetChangJobLvl(requireId))) {
          m_JobName.text = menPaiTab.MenPaiName;
        } else {
          var mStrBuilder = MyStrBuilder.Get();
          mStrBuilder.Append(menPaiTab.MenPaiName);
          mStrBuilder.Append("(");
          mStrBuilder.Append(EquipUtils.GetChangJobLvl(requireId));
          mStrBuilder.Append(")");
          var str = mStrBuilder.ToString();
          MyStrBuilder.Recycle(mStrBuilder);
          m_JobName.text = str;
        }

        if (!IsFitMenPai(requireId)) {
          m_JobName.color = Utils.GetColorByString("F93F4C", false);
        } else {
          m_JobName.color = Utils.GetColorByString("dac898", false);
        }
      } else {
        m_JobName.text = StrDictionary.GetClientDictionaryString(1662180);
      }
    }

    // ShenZhuang items compare YuanShenLevel with MinYuanShenLevel; other items compare player
    // level with MinLevelRequire. When the level falls short, the gap is appended: requirement 60
    // at level 52 shows the level text, then "(", entry 1662181, 8 and ")".
    if (m_LevelValue != null) {
      var minLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
      if (tabEquip.IsShenZhuang) {
        minLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
        if (minLevel >= tabInfo.MinYuanShenLevel) {
          // 能佩戴装备
          m_LevelValue.color = Utils.GetColorByString("ffffff", false);
          m_LevelValue.text = Utils.GetShenZhuangLvlString(tabInfo.MinYuanShenLevel, true);
        } else {
          m_LevelValue.color = Utils.GetColorByString("ff0a0a", false);
          var mStrBuilder = MyStrBuilder.Get();

          mStrBuilder.Append(Utils.GetShenZhuangLvlString(tabInfo.MinYuanShenLevel, true));
          mStrBuilder.Append("(");
          mStrBuilder.Append(StrDictionary.GetClientDictionaryString(1662181));
          mStrBuilder.Append(tabInfo.MinYuanShenLevel - minLevel);
          mStrBuilder.Append(")");
          var str = mStrBuilder.ToString();
          MyStrBuilder.Recycle(mStrBuilder);
          m_LevelValue.text = str;
        }
      } else {
        if (minLevel >= tabInfo.MinLevelRequire) {
          // 能佩戴装备
          m_LevelValue.color = Utils.GetColorByString("d8e4e5", false);
          m_LevelValue.text = Utils.GetLvlString(tabInfo.MinLevelRequire, true);
        } else {
          m_LevelValue.color = Utils.GetColorByString("F93F4C", false);
          var mStrBuilder = MyStrBuilder.Get();
          mStrBuilder.Append(Utils.GetLvlString(tabInfo.MinLevelRequire, true));
          mStrBuilder.Append("(");
          mStrBuilder.Append(StrDictionary.GetClientDictionaryString(1662181));
          mStrBuilder.Append(tabInfo.MinLevelRequire - minLevel);
          mStrBuilder.Append(")");
          var str = mStrBuilder.ToString();
          MyStrBuilder.Recycle(mStrBuilder);
          m_LevelValue.text = str;
        }
      }
    }

    m_DescLab.text = tabInfo.Tips.Replace("#r", "\n");

    // Every section child is hidden first, so only the sections requested for this item are active
    // when UpdateSize measures them. isEnd is true only for the last entry; a list of three types
    // flags index 2.
    HideAttrDataObj();
    for (int i = 0; i < nAttrTypeList.Count; i++) {
      var isEnd = false;
      if (i == (nAttrTypeList.Count - 1)) {
        isEnd = true;
      }

      InitAttrData(nAttrTypeList[i], vEquip, bIsOther, nOtherItem, isEnd);
    }

    // Only a positive GUID gets a real combat value; a GUID of 0 or below shows entry 1662171 in
    // both labels. The score is (int)(combat plus AddCombatPower from the sections).
    if (vEquip.ItemGuid > 0) {
      m_BaseCombatPower = vEquip.GetCombatValue();
      m_EquipValue.text = string.Format("{0}", (int)m_BaseCombatPower);

      int nScore = (int)(m_BaseCombatPower + m_AddCombatPower);
      m_ScoreValue.text = nScore.ToString();
    } else {
      m_EquipValue.text = string.Format("{0}",
        StrDictionary.GetClientDictionaryString(1662171));
      m_ScoreValue.text = string.Format("{0}",
        StrDictionary.GetClientDictionaryString(1662171));
    }

    // The title badge is hidden first, then chosen from item kind, quality and star count.
    // ShenZhuang: HongMeng weapons get Icon_tips22_0, and qualities 5 and 6 get 20 and 21.
    // RMB-attribute items in components 0 or 3: quality 5 gets 17 at two stars or fewer and 16
    // above; quality 6 gets 14 from three stars. Others: quality 5 gets 18, and qualities 6 to 9
    // get 15, both from three stars.
    if (m_ItemTitle != null) {
      if (m_ItemTitle.gameObject.activeSelf) {
        m_ItemTitle.gameObject.SetActive(false);
      }

      if (vEquip != null && tabEquip != null) {
        int nStartCount = vEquip.StartCount;
        if (tabEquip.IsShenZhuang) {
          if (vEquip.IsHongMengWeapon()) {
            m_ItemTitle.spriteName = "Icon_tips22_0";
            m_ItemTitle.gameObject.SetActive(true);
          } else {
            switch (vEquip.GetQuality()) {
              case 5:
                m_ItemTitle.gameObject.SetActive(true);
                m_ItemTitle.spriteName = "Icon_tips20_0";
                break;
              case 6:
                m_ItemTitle.gameObject.SetActive(true);
                m_ItemTitle.spriteName = "Icon_tips21_0";
                break;
              default:
                break;
            }
          }
        } else if (tabEquip.RMBAttribute > 0) {
          if (tabEquip.Component == 0 || tabEquip.Component == 3) {
            switch (vEquip.GetQuality()) {
              case 5:
                if (nStartCount <= 2) {
                  m_ItemTitle.gameObject.SetActive(true);
                  m_ItemTitle.spriteName = "";
                  m_ItemTitle.spriteName = "Icon_tips17_0";
                } else {
                  m_ItemTitle.gameObject.SetActive(true);
                  m_ItemTitle.spriteName = "";
                  m_ItemTitle.spriteName = "Icon_tips16_0";
                }

                break;
              case 6:
                if (nStartCount >= 3) {
                  m_ItemTitle.gameObject.SetActive(true);
                  m_ItemTitle.spriteName = "";
                  m_ItemTitle.spriteName = "Icon_tips14_0";
                }

                break;
              default:
                break;
            }
          }
        } else {
          switch (vEquip.GetQuality()) {
            case 5:
              if (nStartCount >= 3) {
                m_ItemTitle.gameObject.SetActive(true);
                m_ItemTitle.spriteName = "";
                m_ItemTitle.spriteName = "Icon_tips18_0";
              }

              break;
            case 6:
            case 7:
            case 8:
            case 9:
              if (nStartCount >= 3) {
                m_ItemTitle.gameObject.SetActive(true);
                m_ItemTitle.spriteName = "";
                m_ItemTitle.spriteName = "Icon_tips15_0";
              }

              break;
            default:
              break;
          }
        }
      }
    }
    
    // The getting-path section is built only outside compose mode and when the item allows it. The
    // filtered id list comes from a pooled helper and goes back through RejectDefaultRecycleList.
    // The section is built when the list has any ids or NoPathID is not -1.
    if (!isCompose && vEquip.EquipShowGetPath) {
      Tab_GetPathInfo getPathTab = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(tabInfo.GetPathID);
      if (getPathTab != null) {
        List<int> pathInfoIDList = Utils.RejectDefaultOnList(getPathTab.GetPathInfoIDList);
        if (pathInfoIDList.Count > 0 || getPathTab.NoPathID != -1) {
          InitGettingPath(getPathTab, vCommonEquip);
        }
        Utils.RejectDefaultRecycleList(pathInfoIDList);
      }
    }
    // Sizing runs after every section, so the measured heights and active states are final.
    UpdateSize();
  }

  /// <summary>
  /// Fills only the base section from a diamond row, with the diamond, description and legend roots
  /// hidden. It does no sizing or score work. An unknown id returns with the base child left as it
  /// was.
  /// </summary>
  public void InitGuShenDiaBaseAttr(int tabId) {
    m_DiamonRoot.SetActive(false);
    m_DescRoot.SetActive(false);
    m_LegendRoot.SetActive(false);
    var tabByIndex = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(tabId);
    if (tabByIndex == null) {
      return;
    }

    if (m_BaseTips != null) {
      GameObject item = null;
      if (m_BaseRoot.transform.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRoot.transform.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      tip.InitGuShenDiamondBaseAttr(tabByIndex.ID);
    }
  }

  /// <summary>
  /// Fills the base and legend sections for one unit. A GUID of zero or below shows random preview
  /// attributes from the table row. A real GUID shows its stored AttrAndValue list when that list
  /// has entries. The scroll position is reset, but sizes are not recomputed.
  /// </summary>
  public void InitGuShenEquip(WELTATROOldGodItemUnit vSameComponentUnit) {
    m_DiamonRoot.SetActive(false);
    m_DescRoot.SetActive(false);
    m_LegendRoot.SetActive(true);

    if (vSameComponentUnit == null) {
      return;
    }

    var tabEquip = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vSameComponentUnit.Id);
    if (tabEquip == null) {
      return;
    }

    if (m_BaseTips != null) {
      GameObject item = null;
      if (m_BaseRoot.transform.childCount == 0) {
        item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
      } else {
        item = m_BaseRoot.transform.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<BaseDataTips>(item);
      tip.InitGuShenBaseAttr(vSameComponentUnit.Id, vSameComponentUnit.Guid, true);
    }

    if (m_LegendTips != null) {
      GameObject item = null;
      if (m_LegendRoot.transform.childCount == 0) {
        item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
      } else {
        item = m_LegendRoot.transform.GetChild(0).gameObject;
      }

      var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
      if (vSameComponentUnit.Guid <= 0) {
        tip.InitRandomMiracleAttr(tabEquip, true);
      } else if (vSameComponentUnit.AttrAndValue != null && vSameComponentUnit.AttrAndValue.Count > 0) {
        tip.InitMiracleAttr(vSameComponentUnit, true);
      }
    }

    m_ScrollView.ResetPosition();
  }

  /// <summary>
  /// Compares nCombatValue with the first EquipPack item in the same component as the icon's item.
  /// It returns unchanged when that first match is the shown item itself. It reads m_ItemCtrl.Item,
  /// which Init sets, and uses the same green, red and tie rule as Init's compare block.
  /// </summary>
  private void SetSign(int nCombatValue) {
    //得到装备类型
    //跟当前身上的装备类型对比
    List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
    int curCompomentCombatValue = 0;
    for (int i = 0; i < list.Count; i++) {
      if (list[i].GetEquipAttrTab.Component == m_ItemCtrl.Item.GetEquipAttrTab.Component) {
        if (m_ItemCtrl.Item.ItemGuid == list[i].ItemGuid) {
          return;
        }

        curCompomentCombatValue = list[i].GetCombatValue();
        break;
      }
    }

    m_UpOrDownSpr.gameObject.SetActive(true);
    m_Sign.gameObject.SetActive(true);
    if (nCombatValue > curCompomentCombatValue) {
      m_SelfOrOther.gameObject.SetActive(true);
      m_SelfOrOther.spriteName = "tips_sign_tuijian";
      m_UpOrDownSpr.spriteName = "tips_jiantou_green";
      m_Sign.spriteName = "tips_jiantou_green";
    } else if (nCombatValue < curCompomentCombatValue) {
      m_SelfOrOther.gameObject.SetActive(false);
      m_UpOrDownSpr.spriteName = "tips_jiantou_red";
      m_Sign.spriteName = "tips_jiantou_red";
    } else {
      m_SelfOrOther.gameObject.SetActive(false);
      m_UpOrDownSpr.gameObject.SetActive(false);
      m_Sign.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// Deactivates every child of each common-equipment section root, touching the optional roots
  /// only when they are bound. The ZhanJia-only roots are not included.
  /// </summary>
  private void HideAttrDataObj() {
    for (int i = 0; i < m_BaseRootTr.childCount; i++) {
      m_BaseRootTr.GetChild(i).gameObject.SetActive(false);
    }

    for (int i = 0; i < m_LegendRootTr.childCount; i++) {
      m_LegendRootTr.GetChild(i).gameObject.SetActive(false);
    }

    for (int i = 0; i < m_ExtinctAttrRootTr.childCount; i++) {
      m_ExtinctAttrRootTr.GetChild(i).gameObject.SetActive(false);
    }

    for (int i = 0; i < m_DiamonRootTr.childCount; i++) {
      m_DiamonRootTr.GetChild(i).gameObject.SetActive(false);
    }

    for (int i = 0; i < m_EquipGhostRootTr.childCount; i++) {
      m_EquipGhostRootTr.GetChild(i).gameObject.SetActive(false);
    }

    for (int i = 0; i < m_EquipZhuHunRootTr.childCount; i++) {
      m_EquipZhuHunRootTr.GetChild(i).gameObject.SetActive(false);
    }
    if (m_EquipPassiveRoot != null)
    {
      for (int i = 0; i < m_EquipPassiveRootTr.childCount; i++) {
        m_EquipPassiveRootTr.GetChild(i).gameObject.SetActive(false);
      }
    }

    if (m_StoneRoot != null) {
      UITool.SetChildActiveFalse(0, m_StoneRootTr);
    }

    if (m_FusionRoot != null) {
      UITool.SetChildActiveFalse(0, m_FusionRootTr);
    }

    if (m_ShenZhuangStrengthenRoot != null) {
      UITool.SetChildActiveFalse(0, m_ShenZhuangStrengthenRootTr);
    }
  }

  /// <summary>
  /// Routes one section type to its builder. Qiankun, DivineWeapon_Effect and Drill_Effect build
  /// nothing.
  /// </summary>
  private void InitAttrData(int type, CItem vEquip, bool bIsOther, ShowItem nOtherEquip, bool bIsEnd) {
    switch (type) {
      case (int)ItemDetailAttrType.Basics:
        InitBaseAttr(vEquip, bIsOther, bIsEnd, nOtherEquip);
        break;
      case (int)ItemDetailAttrType.Special:
        InitLegendAttr(vEquip, bIsEnd);
        break;
      case (int)ItemDetailAttrType.RMBAttribute:
        InitExtinctAttr(vEquip, bIsOther, nOtherEquip);
        break;
      case (int)ItemDetailAttrType.EquipGhost:
        InitEquipGhostAttr(vEquip, bIsEnd, bIsOther, nOtherEquip);
        break;
      case (int)ItemDetailAttrType.DivineWeapon:
        InitZhuHunAttr(vEquip, bIsOther, nOtherEquip);
        break;
      case (int)ItemDetailAttrType.Drill:
        // For another player, the VIP level for the diamond section comes from the ShowEquipList
        // entry whose equipment GUID matches. The match is against nOtherEquip when it is given
        // and against vEquip otherwise, and the level stays -1 when nothing matches.
        if (bIsOther) {
          var seasonSpeI = -1;
          var showList = GameManager.gameManager.OtherPlayerData.ShowEquipList;
          for (int i = 0; i < showList.Count; i++) {
            if (nOtherEquip != null) {
              if (showList[i].Equip.ItemGuid != nOtherEquip.Equip.ItemGuid) {
                continue;
              }

              seasonSpeI = showList[i].VipLvl;
              break;
            } else if (showList[i].Equip.ItemGuid == vEquip.ItemGuid) {
              seasonSpeI = showList[i].VipLvl;
              break;
            }
          }

          if (nOtherEquip != null) {
            InitDiamondAttr(nOtherEquip.Equip, false, seasonSpeI, nOtherEquip);
          } else {
            InitDiamondAttr(vEquip, false, seasonSpeI);
          }
        } else {
          InitDiamondAttr(vEquip);
        }

        break;
      // XiLian, Stone and EquipFusion each have separate builders for the viewer's own item and
      // for another player's ShowItem.
      case (int)ItemDetailAttrType.Polish:
        if (bIsOther) {
          InitXiLianAttr(null, nOtherEquip);
        } else {
          InitXiLianAttr(vEquip);
        }

        break;
      case (int)ItemDetailAttrType.Stone:
        if (bIsOther) {
          InitStoneAttrOther(nOtherEquip);
        } else {
          InitStoneAttr(vEquip);
        }

        break;
      case (int)ItemDetailAttrType.EquipFusion:
        if (bIsOther) {
          InitFusionAttrOther(nOtherEquip);
        } else {
          InitFusionAttr(vEquip);
        }

        break;
      case (int)ItemDetailAttrType.ShenZhuang_Legend:
        InitShenZhuangAttr(vEquip);
        break;
      case (int)ItemDetailAttrType.DescPassiveSkill:
        InitEquipPassiveDesc(vEquip);
        break;
      case (int)ItemDetailAttrType.Qiankun:
        break;
      case (int)ItemDetailAttrType.DivineWeapon_Effect:
        break;
      case (int)ItemDetailAttrType.Drill_Effect:
        break;
      case (int)ItemDetailAttrType.ShenZhuang_Strengthen:
        InitShenZhuangStrengthAttr(vEquip);
        break;
      default:
        break;
    }
  }

  /// <summary>
  /// A requirement of -1 accepts any job. Otherwise the player's ChangeJobId must share the tens
  /// group with the requirement and be at least as high. Job 23 fits requirement 21 (2 equals 2,
  /// and 23 is at least 21). Job 21 does not fit 23, and job 31 does not fit 21.
  /// </summary>
  public static bool IsFitMenPai(int nMenPaiRequire) {
    if (nMenPaiRequire == -1) {
      return true;
    }

    var nMenPaiID = GameManager.gameManager.PlayerDataPool.ChangeJobId;

    if (((nMenPaiID / 10 == nMenPaiRequire / 10) && (nMenPaiID >= nMenPaiRequire))) {
      return true;
    }

    return false;
  }

  /// <summary>
  /// For another player, the section is shown whenever a ShowItem exists. For the viewer's own
  /// item, it is shown when any of the four base attribute values is above zero. Only
  /// AddCombatPower is taken from the tip.
  /// </summary>
  private void InitBaseAttr(CItem nEquip, bool bIsOther, bool bIsEnd, ShowItem nOtherEquip) {
    if (m_BaseTips != null && m_BaseRoot != null) {
      bool bIsShow = false;
      if (bIsOther) {
        if (nOtherEquip != null) {
          bIsShow = true;
        }
      } else {
        if (nEquip.GetEquipAttrTab.Attribute0Value > 0) {
          bIsShow = true;
        }

        if (nEquip.GetEquipAttrTab.Attribute1Value > 0) {
          bIsShow = true;
        }

        if (nEquip.GetEquipAttrTab.Attribute2Value > 0) {
          bIsShow = true;
        }

        if (nEquip.GetEquipAttrTab.Attribute3Value > 0) {
          bIsShow = true;
        }
      }

      if (bIsShow) {
        GameObject item = null;
        if (m_BaseRootTr.childCount > 0) {
          item = m_BaseRootTr.GetChild(0).gameObject;
        } else {
          item = NGUITools.AddChild(m_BaseRoot, m_BaseTips, false);
        }

        item.SetActive(true);
        var tip = CheckAndAddComp<BaseDataTips>(item);
        tip.Init(nEquip, bIsOther, bIsEnd, nOtherEquip, m_isHeChengUI);
        m_AddCombatPower += tip.AddCombatPower;
      }
    }
  }

  /// <summary>
  /// ShenLingJia items have no legend section. The child is hidden and its height zeroed first. It
  /// is shown with random preview attributes when there is no artifact list or the GUID is negative
  /// and the item is at least purple. It is shown with the real list when that list has entries.
  /// </summary>
  private void InitLegendAttr(CItem vEquip, bool bIsEnd) {
    if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia) {
      return;
    }

    GameObject item = null;
    if (m_LegendRootTr.childCount > 0) {
      item = m_LegendRootTr.GetChild(0).gameObject;
    } else {
      item = NGUITools.AddChild(m_LegendRoot, m_LegendTips, false);
    }

    item.SetActive(false);
    var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
    tip.LegendAttrHeight = 0;
    if (m_LegendRoot != null && m_LegendTips != null) {
      if (vEquip.ArtifactAttrList == null || vEquip.ItemGuid < 0) {
        if (vEquip.GetCommonItemTab.Quality >= (int)Utils.ItemQuality.purple) {
          item.SetActive(true);
          tip.InitRandomMiracleAttr(vEquip);
        }
      } else if (vEquip.ArtifactAttrList != null && vEquip.ArtifactAttrList.Count > 0) {
        item.SetActive(true);
        tip.Init(vEquip, bIsEnd);
        m_AddCombatPower += tip.AddCombatPower;
      }
    }
  }

  /// <summary>
  /// 洗练属性
  /// </summary>
  /// <param name="vEquip"></param>
  /// <param name="nShowItem"></param>
  private void InitXiLianAttr(CItem vEquip, ShowItem nShowItem = null) {
    // The XiLian section reuses the legend template under its own root. The child is hidden and
    // its height zeroed before deciding whether to show it.
    GameObject item = null;
    if (m_XiLianRootTr.childCount > 0) {
      item = m_XiLianRootTr.GetChild(0).gameObject;
    } else {
      item = NGUITools.AddChild(m_XiLianRoot, m_LegendTips, false);
    }

    item.SetActive(false);
    var tip = CheckAndAddComp<LegendOrXiLianTips>(item);
    tip.XiLianAttrHeight = 0;
    if (m_XiLianRoot != null && m_LegendTips != null) {
      if (nShowItem == null) {
        if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia) {
          return;
        }

        //查看道具是否在装备栏中，只有佩戴的装备才可以有洗练属性
        bool bIsOwn = false;
        List<CItem> list = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        for (int i = 0; i < list.Count; i++) {
          if (list[i].ItemGuid == vEquip.ItemGuid) {
            bIsOwn = true;
            break;
          }
        }

        if (bIsOwn) {
          // XiLian attributes are looked up by slot, using the component the pack reports for this
          // GUID. The section shows only when IsHaveXiLianAttr fills a list for that slot.
          int components = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid);
          var attrList = GameManager.gameManager.PlayerDataPool.GetXiLianAttr(components);
          List<long> xiLianAttrList = new List<long>();
          if (EquipUtils.IsHaveXiLianAttr(attrList, ref xiLianAttrList)) {
            item.SetActive(true);
            tip.InitXiLianAttr(xiLianAttrList);
            m_AddCombatPower += tip.AddCombatPower;
          }
        }
      } else {
        // Another player's item shows its ShowItem XiLian list whenever that list exists, except
        // for ShenLingJia items.
        if (nShowItem.Equip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia) {
          return;
        }

        if (nShowItem.XiLianAttrList == null) {
          return;
        }

        item.SetActive(true);
        tip.InitXiLianAttr(nShowItem.XiLianAttrList);
        m_AddCombatPower += tip.AddCombatPower;
      }
    }
  }

  /// <summary>
  /// 装备融合
  /// </summary>
  /// <param name="vEquip"></param>
  private void InitFusionAttr(CItem vEquip) {
    // Picks the highest FustionBaseId that IsActivited reports active for table id base times 100
    // plus component; base 3 in component 4 checks id 304. The section appears only for an
    // equipped, non-ShenLingJia item that has such a base.
    List<WELTATROEquipFusionData> list = GameManager.gameManager.PlayerDataPool.EquipFusionData;
    int fusionBaseId = 0;
    int component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid);
    int fusionTabId;
    for (int i = 0; i < list.Count; i++) {
      fusionTabId = list[i].FustionBaseId * 100 + component;
      if (GameManager.gameManager.EquipFusionManager.IsActivited(fusionTabId, list[i].FustionBaseId) &&
          fusionBaseId < list[i].FustionBaseId) {
        fusionBaseId = list[i].FustionBaseId;
      }
    }

    if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia || !vEquip.IsPlayerEquiped() ||
        fusionBaseId == 0) {
      return;
    }

    if (m_FusionRoot != null && m_FusionTips != null) {
      GameObject item = null;
      if (m_FusionRootTr.childCount > 0) {
        item = m_FusionRootTr.GetChild(0).gameObject;
      } else {
        item = NGUITools.AddChild(m_FusionRoot, m_FusionTips, false);
      }

      item.SetActive(true);
      var tip = CheckAndAddComp<FusionTipsItem>(item);
      tip.Init(fusionBaseId, component);
    }
  }

  /// <summary>
  /// Runs the same search over another player's fusion list. It keeps the entry with the highest
  /// active base and passes it on together with the whole list.
  /// </summary>
  private void InitFusionAttrOther(ShowItem showItem) {
    if (showItem.EquipFusionDataList != null && showItem.EquipFusionDataList.Count > 0) {
      int fusionBaseId = 0;
      var component = showItem.Equip.GetEquipAttrTab.Component;
      int fusionTabId;
      WELTATROEquipFusionData otherEquipFusionData = null;
      for (int i = 0; i < showItem.EquipFusionDataList.Count; i++) {
        fusionTabId = showItem.EquipFusionDataList[i].FustionBaseId * 100 + component;
        if (GameManager.gameManager.EquipFusionManager.OtherPlayerIsActivited(
          fusionTabId, showItem.EquipFusionDataList[i]) && fusionBaseId <
                                                        showItem.EquipFusionDataList[i].FustionBaseId) {
          otherEquipFusionData = showItem.EquipFusionDataList[i];
          fusionBaseId = showItem.EquipFusionDataList[i].FustionBaseId;
        }
      }


      if (showItem.Equip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia || fusionBaseId == 0) {
        return;
      }

      if (m_FusionRoot != null && m_FusionTips != null) {
        GameObject item = null;
        if (m_FusionRootTr.childCount > 0) {
          item = m_FusionRootTr.GetChild(0).gameObject;
        } else {
          item = NGUITools.AddChild(m_FusionRoot, m_FusionTips, false);
        }

        item.SetActive(true);
        var tip = CheckAndAddComp<FusionTipsItem>(item);
        tip.InitOtherPlayer(fusionBaseId, component, otherEquipFusionData, showItem.EquipFusionDataList);
      }
    }
  }


  /// <summary>
  /// Builds one stone row per slot that meets four conditions. The slot holds a stone with Id above
  /// 0, CheckCanSetStone accepts index i, CheckCanActiveGroupAttr accepts its HoleIndex, and
  /// GetSuitedTab returns a group. Rows fill children 0, 1, 2 and so on in order, creating new ones
  /// only when the root has too few.
  /// </summary>
  private void InitStoneAttr(CItem vEquip) {
    if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia || !vEquip.IsPlayerEquiped()) {
      return;
    }

    if (m_StoneRoot != null && m_StoneTips != null) {
      GameObject item = null;
      var component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid);
      // A component of -1 from the pack stops the build before any row is touched.
      if (component == -1) {
        return;
      }

      var stoneDatasByComponet = GameManager.gameManager.PlayerDataPool.GetEquipSuitStone(component);
      int childcount = 0;
      if (stoneDatasByComponet != null && stoneDatasByComponet.Count > 0) {
        for (int i = 0; i < stoneDatasByComponet.Count; i++) {
          if (stoneDatasByComponet[i].Id > 0 &&
              EquipSetStoneManager.CheckCanSetStone(vEquip, i) &&
              EquipSetStoneManager.CheckCanActiveGroupAttr(vEquip, stoneDatasByComponet[i].HoleIndex)) {
            var (suitAttrGroup, suitedCount, _theNextLockedAttr) = GameManager.gameManager
              .EquipSetStoneManager
              .GetSuitedTab(
                stoneDatasByComponet[i].EquipComponent, stoneDatasByComponet[i].HoleIndex);
            if (suitAttrGroup != null) {
              if (m_StoneRootTr.childCount > childcount) {
                item = m_StoneRootTr.GetChild(childcount).gameObject;
              } else {
                item = NGUITools.AddChild(m_StoneRoot, m_StoneTips, false);
              }

              item.SetActive(true);
              var tip = CheckAndAddComp<StoneEffectItem>(item);
              tip.InitStoneEffect(suitAttrGroup, suitedCount, null,
                stoneDatasByComponet[i].EquipComponent);
              m_AddCombatPower += tip.AddCombatPower;
              childcount++;
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Each entry of EquipSuitDataList is a group whose first element's Id must be above 0. Rows fill
  /// children in order as in InitStoneAttr, and each row's AddCombatPower is added.
  /// </summary>
  private void InitStoneAttrOther(ShowItem showItem) {
    if (m_StoneRoot != null && m_StoneTips != null) {
      GameObject item = null;
      var childcount = 0;
      if (showItem.EquipSuitDataList != null && showItem.EquipSuitDataList.Count > 0) {
        for (int i = 0; i < showItem.EquipSuitDataList.Count; i++) {
          if (showItem.EquipSuitDataList[i][0].Id > 0) {
            var (suitAttrGroup, suitedCount, _theNextLockedAttr) =
              GameManager.gameManager.EquipSetStoneManager.OtherPlayerGetSuitedTab(showItem
                .EquipSuitDataList[i]);
            if (suitAttrGroup != null) {
              if (m_StoneRootTr.childCount > childcount) {
                item = m_StoneRootTr.GetChild(childcount).gameObject;
              } else {
                item = NGUITools.AddChild(m_StoneRoot, m_StoneTips, false);
              }

              item.SetActive(true);
              var tip = CheckAndAddComp<StoneEffectItem>(item);
              tip.InitOtherPlayerStoneEffect(showItem, suitAttrGroup, suitedCount, null);
              m_AddCombatPower += tip.AddCombatPower;
              childcount++;
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// The section is shown when the equipment row's RMBAttribute is 0 or more. For another player,
  /// the row comes from the ShowItem and the HeCheng flag is passed as false.
  /// </summary>
  private void InitExtinctAttr(CItem nEquip, bool bIsOther, ShowItem nOtherEquip) {
    if (m_ExtinctAttrRoot != null && m_ExtinctAttrTips != null) {
      bool bIsShow = false;
      if (bIsOther) {
        if (nOtherEquip.Equip.GetEquipAttrTab.RMBAttribute > -1) {
          bIsShow = true;
        }
      } else {
        if (nEquip.GetEquipAttrTab.RMBAttribute > -1) {
          bIsShow = true;
        }
      }

      if (bIsShow) {
        GameObject item = null;
        if (m_ExtinctAttrRootTr.childCount > 0) {
          item = m_ExtinctAttrRootTr.GetChild(0).gameObject;
        } else {
          item = NGUITools.AddChild(m_ExtinctAttrRoot, m_ExtinctAttrTips, false);
        }

        item.SetActive(true);
        var tip = CheckAndAddComp<ExtinctAttrTip>(item);
        if (bIsOther) {
          tip.InitEquipExtinctAttr(nEquip, nOtherEquip, false);
        } else {
          tip.InitEquipExtinctAttr(nEquip, null, m_isHeChengUI);
        }
      }
    }
  }


  /// <summary>
  /// Skipped for ShenLingJia items and for the viewer's own items that are not worn; another
  /// player's items are shown whether worn or not. The child is reused as is, and its
  /// AddCombatPower is added.
  /// </summary>
  private void InitEquipGhostAttr(CItem vEquip, bool bIsEnd, bool bIsOther, ShowItem nOtherEquip = null) {
    if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia || (!bIsOther && !vEquip.IsPlayerEquiped())) {
      return;
    }

    if (m_EquipGhostAttrTips != null && m_EquipGhostRoot != null) {
      GameObject item = null;
      if (m_EquipGhostRootTr.childCount > 0) {
        item = m_EquipGhostRootTr.GetChild(0).gameObject;
      } else {
        item = NGUITools.AddChild(m_EquipGhostRoot, m_EquipGhostAttrTips, false);
      }

      var tip = CheckAndAddComp<EquipGhostAttrTip>(item);
      tip.InitEquipGhostAttr(vEquip, bIsEnd, bIsOther, nOtherEquip, m_isHeChengUI);
      m_AddCombatPower += tip.AddCombatPower;
    }
  }

  /// <summary>
  /// Skipped for Xing_Huan, Hu_Fu, Hu_Shou and ShenLingJia slots. The viewer's own item must be
  /// worn and have a ShenBing or BaoShi level above zero for its component. Another player's item
  /// uses the two levels stored in its ShowItem.
  /// </summary>
  private void InitZhuHunAttr(CItem vEquip, bool bIsOther, ShowItem nOtherEquip) {
    if (!bIsOther) {
      if (!vEquip.IsPlayerEquiped()) {
        return;
      }

      if (vEquip.GetEquipAttrTab == null) {
        return;
      }

      int component = vEquip.GetEquipAttrTab.Component;
      switch (component) {
        case (int)ItemPos.Xing_Huan:
          return;
        case (int)ItemPos.Hu_Fu:
          return;
        case (int)ItemPos.Hu_Shou:
          return;
        case (int)ItemPos.ShenLingJia:
          return;
        default:
          break;
      }

      if (m_EquipZhuHunRoot != null && m_ZhuHunAttrTips != null &&
          (GetZhuHunLowLevelByComponent(component) > 0 || GetZhuHunHighLevelByComponent(component) > 0)) {
        GameObject item = null;
        if (m_EquipZhuHunRootTr.childCount > 0) {
          item = m_EquipZhuHunRootTr.GetChild(0).gameObject;
        } else {
          item = NGUITools.AddChild(m_EquipZhuHunRoot, m_ZhuHunAttrTips, false);
        }

        var tip = CheckAndAddComp<ZhuHunAttrTip>(item);
        if (tip != null) {
          tip.InitZhuHunAttr(vEquip);
        }
      }
    } else {
      if (nOtherEquip == null) {
        return;
      }

      switch (nOtherEquip.Componet) {
        case (int)ItemPos.Xing_Huan:
          return;
        case (int)ItemPos.Hu_Fu:
          return;
        case (int)ItemPos.Hu_Shou:
          return;
        case (int)ItemPos.ShenLingJia:
          return;
        default:
          break;
      }

      if (m_EquipZhuHunRoot != null && m_ZhuHunAttrTips != null) {
        if (nOtherEquip.ZhuHunShenBingLevel > 0 || nOtherEquip.ZhuHunBaoshiLevel > 0) {
          GameObject item = null;
          if (m_EquipZhuHunRootTr.childCount > 0) {
            item = m_EquipZhuHunRootTr.GetChild(0).gameObject;
          } else {
            item = NGUITools.AddChild(m_EquipZhuHunRoot, m_ZhuHunAttrTips, false);
          }

          var tip = CheckAndAddComp<ZhuHunAttrTip>(item);
          if (tip != null) {
            tip.InitZhuHunAttr(vEquip, nOtherEquip);
          }
        }
      }
    }
  }

  /// <summary>
  /// Reads the ShenBing level for a component, returning 0 when the list has no entry at that
  /// index.
  /// </summary>
  private int GetZhuHunLowLevelByComponent(int vComponent) {
    int nLevel = 0;
    if (GameManager.gameManager.PlayerDataPool.EquipShenBingLevel.Count > vComponent) {
      nLevel = GameManager.gameManager.PlayerDataPool.EquipShenBingLevel[vComponent];
    }

    return nLevel;
  }

  /// <summary>
  /// Reads the BaoShi level for a component, returning 0 when the list has no entry at that index.
  /// </summary>
  private int GetZhuHunHighLevelByComponent(int vComponent) {
    int nLevel = 0;
    if (GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel.Count > vComponent) {
      nLevel = GameManager.gameManager.PlayerDataPool.EquipBaoShiLevel[vComponent];
    }

    return nLevel;
  }

  /// <summary>
  /// Shows the single diamond child and passes the compare flag, the other player's VIP level and
  /// the ShowItem straight to it.
  /// </summary>
  private void InitDiamondAttr(CItem vEquipItem, bool bIsCompare = false, int nVipLvl_Other = 0,
      ShowItem nOtherItem = null) {
    if (m_DiamonTips != null && m_DiamonRoot != null) {
      GameObject item = null;
      if (m_DiamonRootTr.childCount > 0) {
        item = m_DiamonRootTr.GetChild(0).gameObject;
      } else {
        item = NGUITools.AddChild(m_DiamonRoot, m_DiamonTips, false);
      }

      item.SetActive(true);
      var tip = CheckAndAddComp<DiamondInlayedTips>(item);
      tip.Init(vEquipItem, bIsCompare, nVipLvl_Other, nOtherItem);
      m_AddCombatPower += tip.AddCombatPower;
    }
  }

  /// <summary>
  /// Stacks the ZhanJia sections in a fixed order: base, ZhanJia data, legend, description, cost,
  /// special effect. Each active section after the base starts 10 units below the previous end, and
  /// its root is moved to that offset. The last active section chosen here decides which divider
  /// HideEndLine removes.
  /// </summary>
  private void UpdateSizeZhanJia() {
    int nSumHeight = 170;
    int nAccmulateSub = 0; //累积偏移量
    EquipAttrType vLastType = EquipAttrType.BaseAttr;
    if (m_BaseRootTr.childCount > 0) {
      var tip = CheckAndAddComp<BaseDataTips>(m_BaseRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += tip.BaseDataPanelHeight;
      }
    }

    if (m_ZhanJiaRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ZhanJiaDataTips>(m_ZhanJiaRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ZhanJiaRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.BaseDataPanelHeight;
      }
    }

    if (m_LegendRootTr.childCount > 0) {
      var tip = CheckAndAddComp<LegendOrXiLianTips>(m_LegendRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_LegendRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.LegendAttrHeight;
        vLastType = EquipAttrType.LegendAttr;
      }
    }

    if (m_ZhanJiaDescRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ZhanJiaDescTips>(m_ZhanJiaDescRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ZhanJiaDescRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.BaseDataPanelHeight;
        vLastType = EquipAttrType.ZhanJiaDesc;
      }
    }


    if (m_ZhanJiaCostRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ZhanJiaCostTips>(m_ZhanJiaCostRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ZhanJiaCostRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.BaseDataPanelHeight;
        vLastType = EquipAttrType.ZhanJiaCost;
      }
    }

    if (m_SpecialEffectRootTr.childCount > 0) {
      var tip = CheckAndAddComp<SpecialEffectTips>(m_SpecialEffectRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_SpecialEffectRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.BaseDataPanelHeight;
        vLastType = EquipAttrType.SpecialEffect;
      }
    }

    HideEndLine(vLastType);

    // Content of 265 or more is clamped to 265 and scrolls. Shorter content gets 4 units of
    // padding and is centred. Example: content 150 becomes 154, nSub is 111, the widget y is 55,
    // the description root y is -49, and the sum is 170 plus 154 plus 136, or 460.
    if (nAccmulateSub >= 265) {
      m_Widget.height = 265;
      m_Widget.transform.localPosition = new Vector3(0, 0, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160, 0);
      nSumHeight += 396;
    } else {
      nAccmulateSub += 4;
      int nSub = 265 - nAccmulateSub;
      m_Widget.height = nAccmulateSub;
      m_Widget.transform.localPosition = new Vector3(0, nSub / 2, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160 + nSub, 0);
      nSumHeight += nAccmulateSub;
      nSumHeight += 136;
    }

    m_SliderBg.height = m_Widget.height;
    m_SliderFg.height = m_Widget.height;
    m_ScrollView.ResetPosition();
    m_BG.height = nSumHeight - 5 - 25 - 90;
    m_SliderBg.height = m_Widget.height;
    m_SliderFg.height = m_Widget.height;
    m_ScrollView.ResetPosition();

    // The background height is the sum minus 30, plus the description label height, minus 60, plus
    // 40 while UI 226 is open. With a sum of 460 and a 40-unit label, that gives 410.
    m_BG.height = nSumHeight - 5 - 25 + m_ZhanJiaDescLab.height - 60;
    if (UIManager.GetUIByUIInfo(226) != null) {
      m_BG.height += 40;
    }

    // While the copy-scene shop flag is set, the markers are redrawn against the shop's combat
    // value through SetSign.
    if (GameManager.gameManager.OtherPlayerData.m_bCopySceneShopTip) {
      SetSign(GameManager.gameManager.OtherPlayerData.m_bCopySceneShopCombatValue);
    }
  }

  /// <summary>
  /// Applies only to ShenZhuang items outside ShenLingJia, and only when both the root and the
  /// template are bound. Random preview attributes are used when the item is at least purple and
  /// the artifact list is missing, the GUID is negative or the list has fewer than 3 entries.
  /// Otherwise the real list is shown and its BaseCombatPower goes into the added total.
  /// </summary>
  private void InitShenZhuangAttr(CItem vEquip) {
    if (!vEquip.GetEquipAttrTab.IsShenZhuang) {
      return;
    }

    if (vEquip.GetEquipAttrTab.Component == (int)ItemPos.ShenLingJia) {
      return;
    }

    if (m_ShenZhuangRoot == null || m_ShenZhuangAttrTips == null) {
      return;
    }

    GameObject item = null;
    if (m_ShenZhuangRootTr.childCount > 0) {
      item = m_ShenZhuangRootTr.GetChild(0).gameObject;
    } else {
      item = NGUITools.AddChild(m_ShenZhuangRoot, m_ShenZhuangAttrTips, false);
    }

    item.SetActive(false);
    var tip = CheckAndAddComp<ShenZhuangAttrTip>(item);
    tip.ShenZhuangAttrHeight = 0;
    if (vEquip.ArtifactAttrList == null || vEquip.ItemGuid < 0 || vEquip.ArtifactAttrList.Count < 3) {
      if (vEquip.GetCommonItemTab.Quality >= (int)Utils.ItemQuality.purple) {
        item.SetActive(true);
        tip.InitRandomShenZhuangAttr(vEquip);
      }
    } else if (vEquip.ArtifactAttrList != null && vEquip.ArtifactAttrList.Count > 0) {
      item.SetActive(true);
      tip.InitShenZhuangAttr(vEquip);
      m_AddCombatPower += tip.BaseCombatPower;
    }
  }

  /// <summary>
  /// Skipped when the first passive description id is negative. A newly created child is activated
  /// with SetActive, and an existing one through the tip's SetRootObjActive.
  /// </summary>
  private void InitEquipPassiveDesc(CItem vEquip) {
    if (vEquip.GetEquipAttrTab == null) {
      return;
    }

    if (vEquip.GetEquipAttrTab.PassiveSkillDesList[0] < 0) {
      return;
    }

    if (m_EquipPassiveAttrTips != null) {
      EquipPassiveTip tip;
      if (m_EquipPassiveRootTr.childCount == 0) {
        var item = NGUITools.AddChild(m_EquipPassiveRoot, m_EquipPassiveAttrTips, false);
        tip = CheckAndAddComp<EquipPassiveTip>(item);
        item.SetActive(true);
      } else {
        tip = CheckAndAddComp<EquipPassiveTip>(m_EquipPassiveRootTr.GetChild(0).gameObject);
        tip.SetRootObjActive(true);
      }

      tip.InitEquipPassiveDesc(vEquip);
    }
  }

  /// <summary>
  /// Needs a ShenZhuang item that IsMyEquip accepts, a slot of 0 or more from the pack, and a
  /// strengthen level above 0 for that slot. It reuses the ShenZhuang attribute template under the
  /// strengthen root.
  /// </summary>
  private void InitShenZhuangStrengthAttr(CItem vEquip) {
    if (!vEquip.GetEquipAttrTab.IsShenZhuang || !vEquip.IsMyEquip()) {
      return;
    }

    int component = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquip.ItemGuid);
    int mLevel = -1;
    if (component >= 0) {
      mLevel = GameManager.Instance.PlayerDataPool.ShenZhuangData.ShenZhuangLevel[component];
    }

    if (mLevel <= 0) {
      return;
    }

    if (m_ShenZhuangStrengthenRoot == null || m_ShenZhuangAttrTips == null) {
      return;
    }

    GameObject item = null;
    if (m_ShenZhuangStrengthenRootTr.childCount > 0) {
      item = m_ShenZhuangStrengthenRootTr.GetChild(0).gameObject;
    } else {
      item = NGUITools.AddChild(m_ShenZhuangStrengthenRoot, m_ShenZhuangAttrTips, false);
    }

    item.SetActive(true);
    var tip = CheckAndAddComp<ShenZhuangAttrTip>(item);
    tip.InitShenZhuangStrengthenAttr(vEquip);
    m_AddCombatPower += tip.BaseCombatPower;
  }

  /// <summary>
  /// Uses the same layout rule as UpdateSizeZhanJia, but with only the base and legend sections.
  /// The background adds the ShenShou description label height.
  /// </summary>
  private void UpdateSizeShenShou() {
    int nSumHeight = 170;
    int nAccmulateSub = 0; //累积偏移量
    EquipAttrType vLastType = EquipAttrType.BaseAttr;
    if (m_BaseRootTr.childCount > 0) {
      var tip = CheckAndAddComp<BaseDataTips>(m_BaseRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += tip.BaseDataPanelHeight;
      }
    }

    if (m_LegendRootTr.childCount > 0) {
      var tip = CheckAndAddComp<LegendOrXiLianTips>(m_LegendRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_LegendRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.LegendAttrHeight;
        vLastType = EquipAttrType.LegendAttr;
      }
    }


    HideEndLine(vLastType);

    if (nAccmulateSub >= 265) {
      m_Widget.height = 265;
      m_Widget.transform.localPosition = new Vector3(0, 0, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160, 0);
      nSumHeight += 396;
    } else {
      nAccmulateSub += 4;
      int nSub = 265 - nAccmulateSub;
      m_Widget.height = nAccmulateSub;
      m_Widget.transform.localPosition = new Vector3(0, nSub / 2, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160 + nSub, 0);
      nSumHeight += nAccmulateSub;
      nSumHeight += 136;
    }

    m_SliderBg.height = m_Widget.height;
    m_SliderFg.height = m_Widget.height;
    m_ScrollView.ResetPosition();
    m_BG.height = nSumHeight - 5 - 25 + m_ShenShouDescLab.height - 60;
    if (UIManager.GetUIByUIInfo(226) != null) {
      m_BG.height += 40;
    }

    if (GameManager.gameManager.OtherPlayerData.m_bCopySceneShopTip) {
      SetSign(GameManager.gameManager.OtherPlayerData.m_bCopySceneShopCombatValue);
    }
  }

  /// <summary>
  /// Uses the same layout rule with only the base and legend sections. The background adds the
  /// war-pet description label height, so the legend hidden in the HeCheng view takes no space.
  /// </summary>
  private void UpdateSizeWarPetEquip() {
    int nSumHeight = 170;
    int nAccmulateSub = 0; //累积偏移量
    EquipAttrType vLastType = EquipAttrType.BaseAttr;
    if (m_BaseRootTr.childCount > 0) {
      var tip = CheckAndAddComp<BaseDataTips>(m_BaseRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += tip.BaseDataPanelHeight;
      }
    }

    if (m_LegendRootTr.childCount > 0) {
      var tip = CheckAndAddComp<LegendOrXiLianTips>(m_LegendRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_LegendRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.LegendAttrHeight;
        vLastType = EquipAttrType.LegendAttr;
      }
    }


    HideEndLine(vLastType);

    if (nAccmulateSub >= 265) {
      m_Widget.height = 265;
      m_Widget.transform.localPosition = new Vector3(0, 0, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160, 0);
      nSumHeight += 396;
    } else {
      nAccmulateSub += 4;
      int nSub = 265 - nAccmulateSub;
      m_Widget.height = nAccmulateSub;
      m_Widget.transform.localPosition = new Vector3(0, nSub / 2, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160 + nSub, 0);
      nSumHeight += nAccmulateSub;
      nSumHeight += 136;
    }

    m_SliderBg.height = m_Widget.height;
    m_SliderFg.height = m_Widget.height;
    m_ScrollView.ResetPosition();

    m_BG.height = nSumHeight - 5 - 25 + m_WarPetEquipDescLab.height - 60;
    if (UIManager.GetUIByUIInfo(226) != null) {
      m_BG.height += 40;
    }

    if (GameManager.gameManager.OtherPlayerData.m_bCopySceneShopTip) {
      SetSign(GameManager.gameManager.OtherPlayerData.m_bCopySceneShopCombatValue);
    }
  }

  /// <summary>
  /// Common equipment sections stack in this order: base, extinct, passive, ShenZhuang, legend,
  /// XiLian, diamond, ShenZhuang strengthen, ghost, fusion, ZhuHun, stone. Moving a block changes
  /// both the on-screen order and which block counts as last.
  /// </summary>
  private void UpdateSize() {
    int nSumHeight = 170;
    int nAccmulateSub = 0; //累积偏移量
    EquipAttrType vLastType = EquipAttrType.BaseAttr;
    if (m_BaseRootTr.childCount > 0) {
      var tip = CheckAndAddComp<BaseDataTips>(m_BaseRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += tip.BaseDataPanelHeight;
      }
    }

    if (m_ExtinctAttrRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ExtinctAttrTip>(m_ExtinctAttrRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ExtinctAttrRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.ExtinctAttrHeight;
        vLastType = EquipAttrType.ExtinctAttr;
      }
    }

    if (m_EquipPassiveRoot != null) {
      if (m_EquipPassiveRootTr.childCount > 0) {
        var tip = CheckAndAddComp<EquipPassiveTip>(m_EquipPassiveRootTr.GetChild(0).gameObject);
        if (tip.gameObject.activeSelf) {
          nAccmulateSub += 10;
          m_EquipPassiveRootTr.localPosition = new Vector3(0, -nAccmulateSub);
          nAccmulateSub += tip.EquipPassiveHeight;
          vLastType = EquipAttrType.EquipPassiveDesc;
        }
      }
    }


    if (m_ShenZhuangRoot != null && m_ShenZhuangRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ShenZhuangAttrTip>(m_ShenZhuangRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ShenZhuangRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.ShenZhuangAttrHeight;
        vLastType = EquipAttrType.ShenZhuangAttr;
      }
    }


    if (m_LegendRootTr.childCount > 0) {
      var tip = CheckAndAddComp<LegendOrXiLianTips>(m_LegendRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_LegendRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.LegendAttrHeight;
        vLastType = EquipAttrType.LegendAttr;
      }
    }

    if (m_XiLianRootTr.childCount > 0) {
      var tip = CheckAndAddComp<LegendOrXiLianTips>(m_XiLianRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_XiLianRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.XiLianAttrHeight;
        vLastType = EquipAttrType.XiLianAttr;
      }
    }

    if (m_DiamonRootTr.childCount > 0) {
      var tip = CheckAndAddComp<DiamondInlayedTips>(m_DiamonRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_DiamonRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        // The diamond tip reports a float height, truncated here to whole units.
        nAccmulateSub += (int)tip.ContentHeight;
        vLastType = EquipAttrType.DiamondAttr;
      }
    }

    if (m_ShenZhuangStrengthenRoot != null && m_ShenZhuangStrengthenRootTr.childCount > 0) {
      var tip = CheckAndAddComp<ShenZhuangAttrTip>(m_ShenZhuangStrengthenRootTr.GetChild(0).gameObject);
      if (tip.gameObject.activeSelf) {
        nAccmulateSub += 10;
        m_ShenZhuangStrengthenRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.ShenZhuangAttrHeight;
        vLastType = EquipAttrType.ShenZhuangAttr;
      }
    }

    if (m_EquipGhostRootTr.childCount > 0) {
      var t = m_EquipGhostRootTr.GetChild(0);
      if (t.gameObject.activeSelf) {
        var tip = CheckAndAddComp<EquipGhostAttrTip>(t.gameObject);
        nAccmulateSub += 10;
        m_EquipGhostRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.BaseAttrHeight;
        vLastType = EquipAttrType.EquipGhostAttr;
      }
    }

    if (m_FusionRoot != null && m_FusionRootTr.childCount > 0) {
      var t = m_FusionRootTr.GetChild(0);
      if (t.gameObject.activeSelf) {
        var tip = CheckAndAddComp<FusionTipsItem>(t.gameObject, false);
        nAccmulateSub += 10;
        m_FusionRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.Height;
        vLastType = EquipAttrType.FusionAttr;
      }
    }

    if (m_EquipZhuHunRootTr.childCount > 0) {
      var t = m_EquipZhuHunRootTr.GetChild(0);
      if (t.gameObject.activeSelf) {
        var tip = CheckAndAddComp<ZhuHunAttrTip>(t.gameObject);
        nAccmulateSub += 10;
        m_EquipZhuHunRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.Height;
        vLastType = EquipAttrType.ZhuHunAttr;
      }
    }

    if (m_StoneRootTr.childCount > 0) {
      var _root = m_StoneRootTr.GetChild(0);
      if (_root.gameObject.activeSelf) {
        var tip = CheckAndAddComp<StoneEffectItem>(_root.gameObject);
        nAccmulateSub += 10;
        m_StoneRootTr.localPosition = new Vector3(0, -nAccmulateSub);
        nAccmulateSub += tip.Height;
        vLastType = EquipAttrType.StoneAttr;
      }
    }


    HideEndLine(vLastType);

    // The same clamp-at-265 rule as the other UpdateSize methods sizes the scroll widget and moves
    // the description root.
    if (nAccmulateSub >= 265) {
      m_Widget.height = 265;
      m_Widget.transform.localPosition = new Vector3(0, 0, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160, 0);
      nSumHeight += 396;
    } else {
      nAccmulateSub += 4;
      int nSub = 265 - nAccmulateSub;
      m_Widget.height = nAccmulateSub;
      m_Widget.transform.localPosition = new Vector3(0, nSub / 2, 0);
      m_DescRootTr.localPosition = new Vector3(0, -160 + nSub, 0);
      nSumHeight += nAccmulateSub;
      nSumHeight += 136;
    }

    m_SliderBg.height = m_Widget.height;
    m_SliderFg.height = m_Widget.height;
    m_ScrollView.ResetPosition();

    // The background uses the item description label with an 8-unit trim. With a sum of 460 and a
    // 40-unit label, that is 460 minus 30 plus 40 minus 8, or 462.
    m_BG.height = nSumHeight - 5 - 25 + m_DescLab.height - 8;
    if (UIManager.GetUIByUIInfo(226) != null) {
      m_BG.height += 40;
    }

    if (GameManager.gameManager.OtherPlayerData.m_bCopySceneShopTip) {
      SetSign(GameManager.gameManager.OtherPlayerData.m_bCopySceneShopCombatValue);
    }

    //获取途径
    if (m_GettingPathRoot != null && m_GettingPathRoot.transform.childCount > 0) {
      // An active getting-path child adds its height plus 12 to the background, after all other
      // sizing.
      var gettingPathTen = m_GettingPathRoot.transform.GetChild(0);
      if (gettingPathTen != null) {
        var tip = CheckAndAddComp<GettingPathTipsUILogic>(gettingPathTen.gameObject);
        if (tip.gameObject.activeSelf) {
          m_BG.height += tip.Height + 12;
        }
      }
    }
  }

  /// <summary>
  /// Times are treated as milliseconds and multiplied by 10000 into DateTime ticks. An ActiveTime
  /// of -1 counts as 120 minutes from now, which shows as 2 hours. The remaining time uses the
  /// largest unit above zero: 90 minutes gives 1 with entry 1662161, and under a minute gives 1
  /// with entry 1662162. Expired items show entry 1662163 in red and grey out the icon.
  /// </summary>
  private void CheckShouHuLab(CItem m_EquipItem) {
    long time = m_EquipItem.ActiveTime;

    const byte activeTime = 120;

    long curTime = ServerTimeHelper.CurServerTime;
    if (time == -1) {
      time = (curTime + activeTime * 60 * 1000) * 10000;
    } else {
      time *= 10000;
    }

    DateTime end = new DateTime(time);
    DateTime start = new DateTime(curTime * 10000);
    if ((time - curTime * 10000) > 0) {
      m_ShouHuLimit.color = Utils.GetColorByString("d8e4e5", false);
      var endSpan = new TimeSpan(end.Ticks);
      var startSpan = new TimeSpan(start.Ticks);
      var subResult = endSpan.Subtract(startSpan).Duration();
      if (subResult.Days > 0) {
        m_ShouHuLimit.text = subResult.Days + StrDictionary.GetClientDictionaryString(1662160);
      } else if (subResult.Hours > 0) {
        m_ShouHuLimit.text = subResult.Hours + StrDictionary.GetClientDictionaryString(1662161);
      } else if (subResult.Minutes > 0) {
        m_ShouHuLimit.text = subResult.Minutes + StrDictionary.GetClientDictionaryString(1662162);
      } else if (subResult.Seconds > 0) {
        m_ShouHuLimit.text = 1 + StrDictionary.GetClientDictionaryString(1662162);
      }
    } else {
      m_ShouHuLimit.color = Utils.GetColorByString("F93F4C", false);
      m_ShouHuLimit.text = StrDictionary.GetClientDictionaryString(1662163);
      m_ItemCtrl.SetGray();
    }
  }

  /// <summary>
  /// Removes the divider of the last visible section, always from child 0 of its root. ExtinctAttr
  /// only makes sure the component exists, and the stone, ShenZhuang and passive sections have no
  /// line to hide.
  /// </summary>
  private void HideEndLine(EquipAttrType eType) {
    switch (eType) {
      case EquipAttrType.BaseAttr:
        CheckAndAddComp<BaseDataTips>(m_BaseRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.LegendAttr:
        CheckAndAddComp<LegendOrXiLianTips>(m_LegendRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.XiLianAttr:
        CheckAndAddComp<LegendOrXiLianTips>(m_XiLianRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.ExtinctAttr:
        CheckAndAddComp<ExtinctAttrTip>(m_ExtinctAttrRootTr.GetChild(0).gameObject);
        break;
      case EquipAttrType.DiamondAttr:
        CheckAndAddComp<DiamondInlayedTips>(m_DiamonRootTr.GetChild(0).gameObject).CloseLine();
        break;
      case EquipAttrType.EquipGhostAttr:
        CheckAndAddComp<EquipGhostAttrTip>(m_EquipGhostRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.FusionAttr:
        CheckAndAddComp<FusionTipsItem>(m_FusionRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.ZhanJiaAttr:
        CheckAndAddComp<ZhanJiaDataTips>(m_ZhanJiaRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.ZhanJiaCost:
        CheckAndAddComp<ZhanJiaCostTips>(m_ZhanJiaCostRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.SpecialEffect:
        CheckAndAddComp<SpecialEffectTips>(m_SpecialEffectRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.ZhanJiaDesc:
        CheckAndAddComp<ZhanJiaDescTips>(m_ZhanJiaDescRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.ZhuHunAttr:
        CheckAndAddComp<ZhuHunAttrTip>(m_EquipZhuHunRootTr.GetChild(0).gameObject).HideLine();
        break;
      case EquipAttrType.StoneAttr:
        break;
      case EquipAttrType.ShenZhuangAttr:
        break;
      case EquipAttrType.EquipPassiveDesc:
        break;
      default:
        break;
    }
  }

  /// <summary>
  /// Clears every effect under the quality frame. Quality below 4 hides the common special
  /// backgrounds; the default quality 0 takes the non-4 branch and hides both. Quality 4 and above
  /// shows the background and the effect for that quality.
  /// </summary>
  private void SetZhanJiaQualityEffect(int nQuality) {
    if (m_QualitySpr == null) {
      return;
    }

    for (int i = 0; i < m_QualitySprTr.childCount; i++) {
      m_QualitySprTr.GetChild(i).gameObject.SetActive(false);
    }

    if (nQuality < 4) {
      IsShowCommSpecialBgByQuality(false);
    } else {
      IsShowCommSpecialBgByQuality(true, nQuality);
      SetQualityEffectByQuality(nQuality);
    }
  }

  /// <summary>
  /// ShenZhuang or RMB-attribute items of quality 4 and above use the special background at 10 plus
  /// quality, so 5 gives tip_quality_15. They also get the TG effect for qualities 5 and 6. Other
  /// items of quality 4 and above use the common background and quality effect.
  /// </summary>
  private void SetQualityEffect(CItem nCItem) {
    if (nCItem == null || m_QualitySpr == null) {
      return;
    }

    for (int i = 0; i < m_QualitySprTr.childCount; i++) {
      m_QualitySprTr.GetChild(i).gameObject.SetActive(false);
    }

    var nQuality = nCItem.GetQuality();
    if (nQuality < 4) {
      IsShowSpecialBgByQuality(false);
    } else {
      if (nCItem.GetEquipAttrTab != null &&
          (nCItem.GetEquipAttrTab.IsShenZhuang || nCItem.GetEquipAttrTab.RMBAttribute > 0)) {
        IsShowSpecialBgByQuality(true, nQuality);

        switch (nCItem.GetQuality()) {
          case 5:
            SetQualityEffectByName(m_QualityEffect_TGHong_Name, m_QualityEffect_TGHong);
            break;
          case 6:
            SetQualityEffectByName(m_QualityEffect_TGJin_Name, m_QualityEffect_TGJin);
            break;
          default:
            break;
        }
      } else {
        IsShowCommSpecialBgByQuality(true, nQuality);
        SetQualityEffectByQuality(nQuality);
      }
    }
  }

  /// <summary>
  /// Sets the effect only; the backgrounds keep whatever an earlier call left.
  /// </summary>
  private void SetQualityEffect(int nQuality) {
    if (m_QualitySpr == null) {
      return;
    }

    for (int i = 0; i < m_QualitySprTr.childCount; i++) {
      m_QualitySprTr.GetChild(i).gameObject.SetActive(false);
    }

    SetQualityEffectByQuality(nQuality);
  }

  /// <summary>
  /// Maps each quality from 4 to 9 to one of the six effect objects bound in Awake. Other values
  /// add nothing.
  /// </summary>
  private void SetQualityEffectByQuality(int quality) {
    if (quality < 4) {
      return;
    }

    if (quality == 4) {
      SetQualityEffectByName(m_QualityEffect_Cheng_Name, m_QualityEffect_Cheng);
    } else if (quality == 5) {
      SetQualityEffectByName(m_QualityEffect_Hong_Name, m_QualityEffect_Hong);
    } else if (quality == 6) {
      SetQualityEffectByName(m_QualityEffect_Jin_Name, m_QualityEffect_Jin);
    } else if (quality == 7) {
      SetQualityEffectByName(m_QualityEffect_Pink_Name, m_QualityEffect_Pink);
    } else if (quality == 8) {
      SetQualityEffectByName(m_QualityEffect_CaiLow_Name, m_QualityEffect_CaiLow);
    } else if (quality == 9) {
      SetQualityEffectByName(m_QualityEffect_CaiHigh_Name, m_QualityEffect_CaiHigh);
    }
  }

  /// <summary>
  /// Activates the effect copy named effectName under the quality frame, creating and naming it
  /// from effectObj on first use. An unbound effectObj does nothing, which covers prefabs whose
  /// lists stop before the later effect slots.
  /// </summary>
  private void SetQualityEffectByName(string effectName, GameObject effectObj) {
    if (effectObj == null) {
      return;
    }

    var child = m_QualitySprTr.Find(effectName);
    if (child != null) {
      child.gameObject.SetActive(true);
    } else {
      child = NGUITools.AddChild(m_QualitySpr.gameObject, effectObj, false).transform;
      child.name = effectName;
      child.gameObject.SetActive(true);
    }
  }

  /// <summary>
  /// Quality 4 uses m_SpecialBg with sprite tip_quality_4; any other value uses m_SpecialBgNew with
  /// tip_qualityNew_ plus the quality, and the other sprite is hidden. Nothing happens when
  /// m_SpecialBgNew is not bound.
  /// </summary>
  private void IsShowCommSpecialBgByQuality(bool isShow, int quality = 0) {
    if (m_SpecialBgNew == null) {
      return;
    }

    if (quality == 4) {
      m_SpecialBgNew.gameObject.SetActive(false);
      if (isShow) {
        if (!m_SpecialBg.gameObject.activeSelf) {
          m_SpecialBg.gameObject.SetActive(true);
        }

        UIManager.SetSprite(m_SpecialBg, "tip_quality_" + quality);
      } else {
        if (m_SpecialBg.gameObject.activeSelf) {
          m_SpecialBg.gameObject.SetActive(false);
        }
      }
    } else {
      m_SpecialBg.gameObject.SetActive(false);
      if (isShow) {
        if (!m_SpecialBgNew.gameObject.activeSelf) {
          m_SpecialBgNew.gameObject.SetActive(true);
        }

        UIManager.SetSprite(m_SpecialBgNew, "tip_qualityNew_" + quality);
      } else {
        if (m_SpecialBgNew.gameObject.activeSelf) {
          m_SpecialBgNew.gameObject.SetActive(false);
        }
      }
    }
  }

  /// <summary>
  /// Always hides m_SpecialBgNew, then shows m_SpecialBg with sprite tip_quality_ plus (10 +
  /// quality), or hides it.
  /// </summary>
  private void IsShowSpecialBgByQuality(bool isShow, int quality = 0) {
    if (m_SpecialBgNew != null) {
      m_SpecialBgNew.gameObject.SetActive(false);
    }

    if (isShow) {
      if (!m_SpecialBg.gameObject.activeSelf) {
        m_SpecialBg.gameObject.SetActive(true);
      }

      UIManager.SetSprite(m_SpecialBg, "tip_quality_" + (10 + quality));
    } else {
      if (m_SpecialBg.gameObject.activeSelf) {
        m_SpecialBg.gameObject.SetActive(false);
      }
    }
  }

  /// <summary>
  /// Returns true only when a model is shown. That requires non-compose mode, an existing preview
  /// row with Type 7, and a character model row for its UIModelId. Compose mode and a missing
  /// preview row hide the model object.
  /// </summary>
  public bool TipsPreview(int nId) {
    if (m_bCompose) {
      m_ShowModel.SetActive(false);
      return false;
    }

    var tab = DataInstance<Tab_TipsPreview>.Instance.GetDataById(nId);
    if (tab == null) {
      m_ShowModel.SetActive(false);
      return false;
    }

    if (tab.Type == 7) //捏脸图片
    {
      m_ShowModel.SetActive(true);
      Tab_CharModel _tab = DataInstance<Tab_CharModel>.Instance.GetDataById(tab.UIModelId);
      if(_tab != null){
        m_UIModel.gameObject.SetActive(true);
        m_UIModel.ShowUIModel(_tab.ResPath, tab.UIModelId);
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// GetOrCreateGo at index 0 reuses or creates the single getting-path child. UpdateSize later
  /// adds its height to the background.
  /// </summary>
  private void InitGettingPath(Tab_GetPathInfo vData, CItem item) {
    if (m_GettingPathRoot != null && m_GettingPath != null) {
      var go = UITool.GetOrCreateGo(0, m_GettingPathRoot.transform, m_GettingPath);
      var gettingPathUI = CheckAndAddComp<GettingPathTipsUILogic>(go);
      gettingPathUI.Init(vData, item);
    }
  }
}
