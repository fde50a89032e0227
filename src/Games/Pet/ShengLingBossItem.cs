/*
 * Shows one boss slot in the boss-selection grid and turns clicks on it into select or deselect
 * requests. The screen logic calls InitItem with a table row, the slot's index and itself.
 * InitItem derives the lock state from the player's level and picks grey or normal sprites to
 * match. A click toggles the slot's highlight and fires Event_SetShengLingTarget with the boss Id,
 * which the screen logic uses to keep its list of chosen bosses. The screen logic also supplies
 * the current selection count, which is checked against the cap before a new slot is selected.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;

namespace Games.Pet
{
    /// <summary>
    /// 圣灵副本,boss选择对象
    /// </summary>
    public class ShengLingBossItem : ComponentBase
    {
        /// <summary>
        /// Returns -1 until InitItem has given the slot a row, so lookups by boss Id never match an
        /// empty slot.
        /// </summary>
        public int ID
        {
            get
            {
                if (m_Data == null) 
                {
                    return -1;
                }
                return m_Data.Id;
            }
        }

        private GrayUISprite m_BgIcon;
        private GrayUISprite m_HeadBgIcon;
        private GrayUITexture m_HeadIcon;
        private GameObject m_SelectObj;
        private UILabel m_BossName;
        private UILabel m_BossLimit;

        //初始化界面组件
        void InitInspector()
        {
            // The widgets are taken by position from the AttributeList, so the prefab's list order
            // must match these assignments exactly.
            AttributeList tAttributeList = transform.GetComponent<AttributeList>();
            List<GameObject> tList = tAttributeList.m_lstGameObj;
            int n = 0;
            m_BgIcon = tList[n++].GetComponent<GrayUISprite>();
            m_HeadBgIcon = tList[n++].GetComponent<GrayUISprite>();
            m_HeadIcon = tList[n++].GetComponent<GrayUITexture>();
            m_SelectObj = tList[n++];
            m_BossName = tList[n++].GetComponent<UILabel>();
            m_BossLimit = tList[n++].GetComponent<UILabel>();
            tAttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(RealItemBtnOnClick));
        }
        
        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        private Garrevex.Tab_ShengLingCopyScene m_Data;
        /// <summary>
        /// Resets selection and lock state on every call, so a reused slot carries nothing over
        /// from the boss it showed before.
        /// </summary>
        public void InitItem(Garrevex.Tab_ShengLingCopyScene vData, int nIndex, ShengLingCopySceneUILogic vLogic)
        {
            m_Data = vData;
            m_Logic = vLogic;
            IsSelect = false;
            m_SelectObj.SetActive(false);
            // For example, at player level 40 and UnLockLevel 50 the slot is locked, and the
            // background becomes "shenling_19_gray".
            IsLock = GameManager.gameManager.PlayerDataPool.AttrData.Level < vData.UnLockLevel;
            string tLock = IsLock ? "_gray" : "";
            // The slot at index 7 gets its own background sprite and is moved up one unit; every
            // other index uses the common sprite at the origin.
            if (nIndex == 7)
            {
                StringBuilder tSb = MyStrBuilder.Get();
                tSb.Append("shenling_17");
                tSb.Append(tLock);
                string tStr = tSb.ToString();
                MyStrBuilder.Recycle(tSb);
                m_BgIcon.spriteName = tStr;
                m_BgIcon.transform.localPosition = Vector3.up;
            }
            else
            {
                StringBuilder tSb = MyStrBuilder.Get();
                tSb.Append("shenling_19");
                tSb.Append(tLock);
                string tStr = tSb.ToString();
                MyStrBuilder.Recycle(tSb);
                m_BgIcon.spriteName = tStr;
                m_BgIcon.transform.localPosition = Vector3.zero; 
            }
            m_BgIcon.MakePixelPerfect();
            // GetHeadBgIcon reads IsLock, so it has to run after IsLock is set above.
            m_HeadBgIcon.spriteName = GetHeadBgIcon();
            Garrevex.Tab_RoleBaseAttr tRoleBaseAttr = Garrevex.DataInstance<Garrevex.Tab_RoleBaseAttr>.Instance.GetDataById(m_Data.RoleBaseAttrId); ;
            // If the role or model row is missing, the method returns early and the head icon,
            // name and level label keep their previous contents.
            if (tRoleBaseAttr == null)
            {
                return;
            }
            Garrevex.Tab_CharModel tCharModel = Garrevex.DataInstance<Garrevex.Tab_CharModel>.Instance.GetDataById(tRoleBaseAttr.CharModelID);
            if (tCharModel == null) 
            {
                return;
            }
            StringBuilder sBuilder = MyStrBuilder.Get();
            sBuilder.Append("Texture/BossIcon/");
            sBuilder.Append(tCharModel.HeadPic);
            string path = sBuilder.ToString();
            MyStrBuilder.Recycle(sBuilder);

            // The head texture is loaded through a queued task, so it may appear after the rest of
            // the slot has been filled in.
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(path, m_HeadIcon));
            if (IsLock)
            {
                m_HeadIcon.SetGray();
            }
            else 
            {
                m_HeadIcon.ClearGary();
            }
            m_BossName.text = tRoleBaseAttr.Name;
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("Lv.");
            sb.Append(tRoleBaseAttr.Level);
            string tLevel = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_BossLimit.text = tLevel;
        }

        [HideInInspector]
        public bool IsSelect = false;
        [HideInInspector]
        public bool IsLock = false;
        /// <summary>
        /// Maps the boss Type values 1 to 4 to head frame sprites. Any other value leaves an empty
        /// name, or just "_gray" when locked.
        /// </summary>
        string GetHeadBgIcon()
        {
            string tIcon = string.Empty;
            switch (m_Data.Type)
            {
                case 1:
                    tIcon = "shenling_10";
                    break;
                case 2:
                    tIcon = "shenling_11";
                    break;
                case 3:
                    tIcon = "shenling_12";
                    break;
                case 4:
                    tIcon = "shenling_13";
                    break;
            }
            tIcon = IsLock ? tIcon + "_gray" : tIcon; 
            return tIcon;
        }

        public void SetSelect(bool bFlag)
        {
            m_SelectObj.SetActive(bFlag);
            IsSelect = bFlag;
        }

        /// <summary>
        /// Plays the click sound before the shared handler; the default selection in the screen
        /// logic calls ItemBtnOnClick directly and so plays no sound.
        /// </summary>
        void RealItemBtnOnClick()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)SOUNDTYPE.COMMON_OP, 1f);
            ItemBtnOnClick();
        }

        private ShengLingCopySceneUILogic m_Logic;

        /// <summary>
        /// Locked slots only show the unlock-level tip. Otherwise the click toggles the selection,
        /// and the event tells the screen logic to add or remove this boss Id.
        /// </summary>
        public void ItemBtnOnClick()
        {
            if (m_Data == null) 
            {
                return;
            }
            if (IsLock) 
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(16001, Utils.GetLvlString(m_Data.UnLockLevel, true)));
                return;
            }
            if (IsSelect)
            {
                SetSelect(false);
                CEventManager.Instance.FireEvent(EEventType.Event_SetShengLingTarget, m_Data.Id, false);
            }
            else 
            {
                // The cap check needs the screen logic's current count; without a logic reference
                // the slot can be selected with no limit.
                if (m_Logic != null) 
                {
                    int tMax = PetData.GetShengLingBossCount();
                    if (m_Logic.GetSelectBossCout() >= tMax) 
                    {
                        MessageTipManager.ShowTips(16009, tMax);
                        return;
                    }
                }
                SetSelect(true);
                CEventManager.Instance.FireEvent(EEventType.Event_SetShengLingTarget, m_Data.Id, true);
            }
        }
    }
}
