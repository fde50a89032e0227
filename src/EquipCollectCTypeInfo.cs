/*
 * Renders one suit entry in the center list: a name label, selected and unselected backgrounds,
 * and a red point. InitTypeItem stores the suit ID in Index and refreshes the red point, and the
 * red point is refreshed again each time Event_EquipCollectUpdate fires while the handler is
 * registered.
 */
using UnityEngine;
using System;
using Garrevex;

    public class EquipCollectCTypeInfo : ComponentBase
    {
        private GameObject m_UnSelectObj;
        private GameObject m_SelectObj;
        private GameObject m_RedPoint;

        private UILabel m_NameLabel;

        /// <summary>
        /// Stays -1 until InitTypeItem receives a non-null row; SetRedpoint passes it to
        /// CBottomRedPoint together with the current left selection ID.
        /// </summary>
        public int Index = -1;
        public override void Awake()
        {
            base.Awake();
            InitInspector();
            // Awake calls OnEnable itself so the handler is registered as soon as references
            // exist; OnDestroy removes it through OnDisable.
            OnEnable();
        }
        
        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_EquipCollectUpdate, SetRedpoint);

        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipCollectUpdate, SetRedpoint);

        }
        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitInspector()
        {
            AttributeList attrList = GetAttrList();
            m_UnSelectObj = attrList.m_lstGameObj[0];
            m_SelectObj = attrList.m_lstGameObj[1];
            m_RedPoint = attrList.m_lstGameObj[2];

            m_NameLabel = attrList.m_lstLabel[0];
            // The red point starts hidden and is shown only by SetRedpoint.
            m_RedPoint.gameObject.SetActive(false);
        }

        public void InitTypeItem(Tab_EquipCollectSuitInfo vInfo)
        {
            if (vInfo == null)
            {   
                // A null row leaves the previous label and Index untouched.
                return;
            }
            m_NameLabel.text = vInfo.Name;
            Index = vInfo.ID;
            SetRedpoint();
        }

        public void SetBgState(bool state)
        {
            m_SelectObj.SetActive(state);
            m_UnSelectObj.SetActive(!state);
        }
        public void SetRedpoint()
        {
            m_RedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.CBottomRedPoint(Index, GameManager.gameManager.PlayerDataPool.EquipCollData.LSelectID));
        }
    }
