/*
 * Drives a row of fitting-type buttons under the TopBtns child. Awake attaches a FittingTypeItem
 * to every child. Init must run after Awake, and it shows only the children whose configured
 * function exists and is open for the player, wires their clicks, and highlights the manager's
 * current type. A click highlights the chosen button, passes the type to FittingMainLogic, resets
 * the fitting camera and plays a sound.
 */
using System;
using UnityEngine;
using Garrevex;

public class FittingTypeSelect : ComponentBase
{
    GameObject m_TypeGroup;
    Transform m_TypeGroupTr;
    FittingMainLogic m_FiitingMainLogic;

    public override void Awake()
    {
        m_TypeGroup = transform.Find("TopBtns").gameObject;
        m_TypeGroupTr = m_TypeGroup.transform;
        for (int i = 0; i < m_TypeGroupTr.childCount; i++)
        {
            GameObject item = m_TypeGroupTr.GetChild(i).gameObject;
            CheckAndAddComp<FittingTypeItem>(item, true);
        }
    }

    public void Init(FittingMainLogic vFittingMainLogic)
    {
        m_TypeGroup = transform.Find("TopBtns").gameObject;

        m_FiitingMainLogic = vFittingMainLogic;

        byte[] FunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;

        // Walks m_TypeGroupTr as set in Awake, and each child needs a FunctionId label holding an
        // integer ID.
        for (int i = 0; i < m_TypeGroupTr.childCount; i++)
        {
            GameObject item = m_TypeGroupTr.GetChild(i).gameObject;
            int functionId = System.Convert.ToInt32(item.transform.Find("FunctionId").GetComponent<UILabel>().text);
            var functionNodeData = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId);
            // If the function entry is missing or its open flag is not set, the button is hidden
            // and gets no click handler or Init call.
            if (functionNodeData == null)
            {
                item.SetActive(false);
                continue;
            }

            if (!BitOperator.GetBitFlag(FunctionOpen, functionNodeData.ID))
            {
                if (item.activeSelf)
                {
                    item.SetActive(false);
                }
                continue;
            }


            item.SetActive(true);

            var typeItem = ComponentFactory.Inst.GetComponent<FittingTypeItem>(item);
            typeItem.Init(i);
            UIEventListener.Get(typeItem.gameObject).onClick = OnTypeItemSelect;
        }

        SetTypeSelect(FittingManager.Instance.CurrentFittingType);
    }


    private void OnTypeItemSelect(GameObject go)
    {
        FittingTypeItem type = ComponentFactory.Inst.GetComponent<FittingTypeItem>(go);
        if (type != null)
        {
            FittingManager.Instance.bChangeEffect = false;

            SetTypeSelect(type.m_eFittingType);

            m_FiitingMainLogic.OnTypeSelectClick(type.m_eFittingType);

            // The camera is reset only after the main logic has handled the new type.
            FittingManager.Instance.SetFittingCamera(-1, false, -0.6f);

            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
            return;
        }
    }

    void SetTypeSelect(EFittingType eFittingType)
    {
        // Every child is checked, hidden ones included, so only children whose type equals the
        // argument stay highlighted and all the others are cleared.
        for (int i = 0; i < m_TypeGroupTr.childCount; i++)
        {
            Transform item = m_TypeGroupTr.GetChild(i);

            FittingTypeItem type = ComponentFactory.Inst.GetComponent<FittingTypeItem>(item.gameObject);
            if (type != null)
            {
                type.SetItemSelect(type.m_eFittingType == eFittingType);

            }
        }
    }

}
