/*
 * Renders one category tab in the left list, with selected and unselected backgrounds, two name
 * labels, a red point and a marker driven by AllHasActivity. InitTypeItem copies the category name
 * into both labels and its ID into Index, then SetRedpoint asks the shared collection data for
 * both indicators; the same refresh reruns on each Event_EquipCollectUpdate.
 */
using UnityEngine;
using System;
using Garrevex;
using Games.Item;

    public class EquipCollectLTypeItem : ComponentBase
    {
        private GameObject m_UnSelectObj;
        private GameObject m_SelectObj;
        private GameObject m_RedPoint;
        private GameObject m_HasActivityObj;

        private UILabel m_UnSelectLabel;
        private UILabel m_SelectLabel;

        /// <summary>
        /// Category ID set by InitTypeItem; it stays -1 until then and is passed as-is to
        /// LTypeRedpoint and AllHasActivity.
        /// </summary>
        public int Index = -1;

        public override void Awake()
        {
            base.Awake();
            InitInspector();
            // OnEnable is called here directly so the update handler is registered from Awake on;
            // OnDestroy unregisters it through OnDisable.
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
            m_HasActivityObj = attrList.m_lstGameObj[3];

            m_UnSelectLabel = attrList.m_lstLabel[0];
            m_SelectLabel = attrList.m_lstLabel[1];
        }

        public void InitTypeItem(Tab_EquipCollectClass vClass)
        {
            if (vClass == null)
            {
                return;
            }
            // Both labels get the name so the text is right whichever background SetBgState leaves
            // visible.
            m_UnSelectLabel.text = vClass.Name;
            m_SelectLabel.text = vClass.Name;
            Index = vClass.ID;
            SetRedpoint();
        }

        public void SetBgState(bool state)
        {
            m_SelectObj.SetActive(state);
            m_UnSelectObj.SetActive(!state);
        }

        private void SetRedpoint() 
        {
            // Both indicators are recomputed from shared data on every call, so no state is kept
            // here apart from Index.
            m_RedPoint.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.LTypeRedpoint(Index));

            m_HasActivityObj.gameObject.SetActive(GameManager.gameManager.PlayerDataPool.EquipCollData.AllHasActivity(Index));
        }
    }
