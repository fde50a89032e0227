/*
 * Builds one tier row of a suit's bonus list: a title label plus one child label per attribute,
 * each prefixed with the green or gray color tag depending on whether the tier counts as reached.
 * Awake creates the pool node and reads inspector references, and InitAttr then fills the row and
 * can be called again to refresh it.
 */
using UnityEngine;
using Garrevex;


    public class EquipCollectAttrItem : ComponentBase
    {
        public const string m_GreenColor = "[34BA45]";
        public const string m_GrayColor = "[4e3831]";

        private UIGrid m_Grid;
        private GameObject m_Item;

        private UILabel m_TitleName;

        private GameObject itemRoot01;

        public override void Awake()
        {
            if (itemRoot01 == null)
            {
                itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            }
            base.Awake();
            InitInspector();
        }

        private void InitInspector()
        {
            AttributeList attrList = GetAttrList();

            m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
            m_Item = attrList.m_lstGameObj[1];
            m_TitleName = attrList.m_lstLabel[0];
        }

        public void InitAttr(int unlockCount, int unlocakIndex, Tab_EquipCollectSuit vSuit, int activityCount, bool hasGet)
        {
            if (vSuit == null)
            {
                return;
            }

            // The row is green only when activityCount - 1 is at least this tier's index and
            // hasGet is true; e.g. activityCount 2 makes indexes 0 and 1 green and index 2 gray.
            string c = (activityCount - 1) >= unlocakIndex && hasGet ? m_GreenColor : m_GrayColor;

            m_TitleName.text = c + StrDictionary.GetClientDictionaryString(2000155, unlockCount);
            NGUITools.HideChildren(m_Grid, itemRoot01);

            // Entries of -1 in AttrList get no label, and AttrValueList is read at the same index,
            // so both lists must line up.
            for (int i = 0; i < vSuit.AttrList.Count; i++)
            {
                if (vSuit.AttrList[i] != -1)
                {
                    GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                    obj.name = vSuit.AttrList[i].ToString();
                    obj.GetComponent<UILabel>().text = c + StrDictionary.GetClientDictionaryString(vSuit.AttrList[i]);
                    obj.transform.Find("Num").GetComponent<UILabel>().text = c + "+" + vSuit.AttrValueList[i].ToString();
                }
            }
            // Repositioned once after all labels exist, so hidden pooled children do not affect
            // the layout.
            m_Grid.Reposition();
        }
    }
