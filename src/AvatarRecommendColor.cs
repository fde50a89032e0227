/*
 * Fills a grid of recommended colour swatches for one avatar part and applies the one the player
 * clicks. InitAttr makes sure each child of Grid carries an AvatarColorItem. Init reads the part's
 * skin-part row and shows one swatch per entry of RecommendColorIDList: it tints each from the
 * colour table, locks those not yet unlocked and marks the one matching the unit's changed colour.
 * A click writes the colour id into the AvatarPartUnit, sends the colour and cost to
 * FittingDyeLogic, moves the selection mark and clears the saved-colour selection.
 */
using System;
using System.Linq;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games;
using Games.GlobeDefine;

public class AvatarRecommendColor : ComponentBase
{
    private GameObject m_RecommendContainer;
    private Transform m_RecommendContainerTr;

    private AvatarPartUnit m_AvatarPartUnit;
    private FittingDyeLogic m_FittingDyeLogic;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        if (m_RecommendContainer == null)
        {
            m_RecommendContainer = transform.Find("Grid").gameObject;
        }

        m_RecommendContainerTr = m_RecommendContainer.transform;

        for (int i = 0; i < m_RecommendContainerTr.childCount; i++)
        {
            CheckAndAddComp<AvatarColorItem>(m_RecommendContainerTr.GetChild(i).gameObject);
        }
    }

    public void Init(FittingDyeLogic vFittingDyeLogic, AvatarPartUnit vPartUnit)
    {
        if (vPartUnit == null)
        {
            return;
        }


        m_AvatarPartUnit = vPartUnit;
        m_FittingDyeLogic = vFittingDyeLogic;

        Garrevex.Tab_PlayerSkinPart partItem = Garrevex.DataInstance<Garrevex.Tab_PlayerSkinPart>.Instance.GetDataById(vPartUnit.PartId);
        // The lock text is cleared before the early return below. It is set again only when a
        // shown swatch matches the unit's current changed colour.
        m_FittingDyeLogic.SetColorLockText(-1);

        if (partItem == null)
        {
            return;
        }

        for (int i = 0; i < m_RecommendContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_RecommendContainerTr.GetChild(i).gameObject);

            // Children past the list length are hidden, and list entries past the child count are
            // never shown.
            if (i >= partItem.RecommendColorIDList.Count)
            {
                item.gameObject.SetActive(false);
                continue;
            }

            int nColor = partItem.RecommendColorIDList[i];
            // A -1 in the list marks an empty slot, and its child is hidden.
            if (nColor == -1)
            {                
                item.gameObject.SetActive(false);
                continue;
            }

            Tab_PlayerSkinColor colorItem = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(nColor);

            // An id missing from the colour table leaves this child untouched, so it keeps its
            // visibility, colour and Id from any earlier Init.
            if (colorItem == null)
            {                
                continue;
            }

            item.Id = nColor;
            item.gameObject.SetActive(true);

            item.SetColor(colorItem.RGB);
            item.HideLabel();
            item.SetLock(!FittingTool.CheckColorUnLocked(nColor));

            // Assigning rather than adding replaces any earlier handler, so calling Init again
            // does not stack clicks.
            UIEventListener.Get(item.gameObject).onClick = OnRecommendColorClick;

            // A swatch is marked only when the unit's ColorOpt is ColorChanged as well as its
            // ColorId matching.
            if (nColor == vPartUnit.ColorId && vPartUnit.ColorOpt == EColorOptType.ColorChanged)
            {
                item.SetSelect(true);
                m_FittingDyeLogic.SetColorLockText(nColor);
            }
            else
            {
                item.SetSelect(false);
            }
        }
    }

    public void ClearSelect()
    {
        for (int i = 0; i < m_RecommendContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_RecommendContainerTr.GetChild(i).gameObject);
            item.SetSelect(false);
        }
    }

    public void OnRecommendColorClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(go);
        if (item != null && m_AvatarPartUnit != null)
        {
            // The unit takes the swatch's colour table id. The colour itself is read back from the
            // swatch sprite.
            m_AvatarPartUnit.ColorId = item.Id;
            m_AvatarPartUnit.ColorOpt = EColorOptType.ColorChanged;

            m_FittingDyeLogic.SetPartColor(item.GetColor());
            m_FittingDyeLogic.SetPartCost(item.Id);

            SetSelect(m_AvatarPartUnit.ColorId);

            m_FittingDyeLogic.SetColorLockText(item.Id);
            m_FittingDyeLogic.ClearColorSavedSelect();
        }
    }

    /// <summary>
    /// Compares by Id, so every slot carrying the given colour id is marked and all others are
    /// cleared.
    /// </summary>
    void SetSelect(int nColorId)
    {
        for (int i = 0; i < m_RecommendContainerTr.childCount; i++)
        {
            AvatarColorItem item = ComponentFactory.Inst.GetComponent<AvatarColorItem>(m_RecommendContainerTr.GetChild(i).gameObject);
            item.SetSelect(nColorId == item.Id);
        }
    }
}
