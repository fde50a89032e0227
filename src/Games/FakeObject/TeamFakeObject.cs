/*
 * Keeps three team member display slots in parallel arrays indexed 0 to 2, with an anchor node, a
 * spawned model and an animation handle per slot. InitTeamFakeObject must run first: it finds or
 * builds the anchors under a parent transform and clears old models. InitTeamMemberModel then
 * spawns a root per slot and hands character loading to ObjManager along with this object.
 * InitTeamMemberWeaponModel requests weapon pieces, and their callback, OnReloadWeapon, applies
 * the member's star count to that slot's model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Garrevex;

namespace Games.FakeObject
{
    public class TeamFakeObject
    {
        private GameObject[] m_FakeObjNode = new GameObject[3];
        private GameObject[] m_FakeObjModel = new GameObject[3];
        /// <summary>
        /// Checked when deciding whether to reuse a model; this class itself only clears entries,
        /// and other code reaches them through ObjAnim.
        /// </summary>
        private ObjAnimModel[] m_ObjAnim = new ObjAnimModel[3];

        public GameObject[] FakeObjNode
        {
            get
            {
                return m_FakeObjNode;
            }
            set
            {
                m_FakeObjNode = value;
            }
        }

        public GameObject[] FakeObjModel
        {
            get
            {
                return m_FakeObjModel;
            }
            set
            {
                m_FakeObjModel = value;
            }
        }

        public ObjAnimModel[] ObjAnim
        {
            get
            {
                return m_ObjAnim;
            }
            set
            {
                m_ObjAnim = value;
            }
        }

        public void InitTeamFakeObject(Transform nTrans)
        {
            if (nTrans == null)
            {
                return;
            }
            Transform tTrans = null;
            Tab_TeamPostion skillResult = null;
            // Slot 0 looks for a child named "1" and falls back to Tab_TeamPostion row 1; a slot
            // with neither is skipped and keeps its previous anchor entry.
            for (int i = 0; i < 3; i++)
            {
                tTrans = GetTeamFakePos(nTrans, i);
                if (tTrans == null)
                {
                    skillResult = DataInstance<Tab_TeamPostion>.Instance.GetDataById(i + 1);
                    if (skillResult == null)
                    {
                        continue;
                    }
                    // Naming the node after the row id lets a later Find by the same name reuse it
                    // instead of building another.
                    GameObject tObj = new GameObject(skillResult.Id.ToString());
                    tTrans = tObj.transform;
                    tTrans.parent = nTrans;
                    tTrans.localPosition = new Vector3(skillResult.PosX, skillResult.PosY, skillResult.PosZ);
                    tTrans.localRotation = Quaternion.Euler(skillResult.XRotation, skillResult.YRotation, skillResult.ZRotation);
                    tTrans.localScale = Vector3.one;
                }
                m_FakeObjNode[i] = tTrans.gameObject;
            }
            DeleteAllModel();
        }

        public void InitTeamMemberModel(int nPos, TeamMemberUnit vData)
        {
            if (nPos < 0 || nPos >= 3)
            {
                return;
            }
            // The TeamManager id survives only when MenPai has no Tab_OccupationBase row;
            // otherwise Sex 1 picks DefaultModel and any other value picks FemaleModel.
            int tSkinId = TeamManager.GetModelId(vData);
            Tab_OccupationBase Tab_Occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vData.MenPai);
            if (Tab_Occupation != null)
            {
                if (vData.Sex == 1)
                {
                    tSkinId = Tab_Occupation.DefaultModel;
                }
                else
                {
                    tSkinId = Tab_Occupation.FemaleModel;
                }
            }
            Tab_CharModel Tab_Model = DataInstance<Tab_CharModel>.Instance.GetDataById(tSkinId);
            if (Tab_Model == null)
            {
                return;
            }
            // The model carries the skin id as its name, so the slot is left untouched only when
            // that name matches and the animation handle reports the same WingId and StarCount;
            // any difference rebuilds it.
            if (m_FakeObjModel[nPos] != null && m_FakeObjModel[nPos].name == tSkinId.ToString())
            {
                if (m_ObjAnim[nPos] != null && m_ObjAnim[nPos].WingId == vData.WingId && m_ObjAnim[nPos].StarCount == vData.StarCount)
                {
                    return;
                }
            }
            DeleteTeamMemberModel(nPos);
            m_FakeObjModel[nPos] = UnityEngine.Object.Instantiate(GameManager.NpcRootPrefab) as GameObject;
            if (m_FakeObjModel[nPos] == null)
            {
                return;
            }
            m_FakeObjModel[nPos].name = tSkinId.ToString();
            m_FakeObjModel[nPos].transform.parent = m_FakeObjNode[nPos].transform;
            m_FakeObjModel[nPos].transform.localPosition = Vector3.zero;
            m_FakeObjModel[nPos].transform.localRotation = Quaternion.identity;
            m_FakeObjModel[nPos].transform.localScale = Vector3.one;
            List<object> tParam = new List<object>();
            tParam.Add(vData);
            tParam.Add(Tab_Model);
            // The loader gets the slot, the resource path, this object and a list holding the
            // member at index 0 and its Tab_CharModel at index 1.
            ObjManager.ReloadTeamFakeModel(nPos, Tab_Model.ResPath, this, tParam);
        }

        public void InitTeamMemberWeaponModel(GameObject objRoot, TeamMemberUnit vUnit, int nIndex)
        {
            // Falls back to the occupation's DefaultWeapon row when WeaponId has no row; with
            // neither row, nothing is loaded.
            Tab_WeaponModel tabWeapon = DataInstance<Tab_WeaponModel>.Instance.GetDataById(vUnit.WeaponId);
            if (tabWeapon == null)
            {
                Tab_OccupationBase Tab_Occupation = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vUnit.MenPai);
                if (Tab_Occupation != null)
                {
                    tabWeapon = DataInstance<Tab_WeaponModel>.Instance.GetDataById(Tab_Occupation.DefaultWeapon);
                }
                if (tabWeapon == null)
                {
                    return;
                }
            }

            for (int j = 0; j < tabWeapon.ResPathList.Count; j++)
            {
                // Piece j pairs ResPathList[j] with BindPointList[j], and paths containing "nil"
                // or "Nil" are skipped. Each loaded piece gets its own pooled copy of the colour
                // info, which is empty if the member has none.
                if (!tabWeapon.ResPathList[j].Contains("nil") && !tabWeapon.ResPathList[j].Contains("Nil"))
                {
                    List<AvatarColorInfo> colorInfo = MyListPool<AvatarColorInfo>.Get();
                    if (vUnit != null && vUnit.AvatarColorInfo != null)
                    {
                        colorInfo.AddRange(vUnit.AvatarColorInfo);
                    }
                    else
                    {
                        LogModule.ErrorLog("InitTeamMemberWeaponModel vUnit.AvatarColorInfo Is Null");
                    }
                    // OnReloadWeapon reads this list by position, with the member at index 5 and
                    // the slot at index 6, so the Add order must not change.
                    List<object> tParam = MyListPool<object>.Get();
                    tParam.Add(tabWeapon.BindPointList[j]);
                    tParam.Add(tabWeapon.Scale);
                    tParam.Add(tabWeapon.SoundId);
                    tParam.Add(vUnit.WeaponId);
                    tParam.Add(colorInfo);
                    tParam.Add(vUnit);
                    tParam.Add(nIndex);
                    Singleton<ObjManager>.GetInstance().ReloadWeapon(objRoot, tabWeapon.ResPathList[j],
                        OnReloadWeapon, tParam);
                }
            }
        }

        public void OnReloadWeapon(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
        {
            List<object> tParam = param1 as List<object>;
            if (tParam == null)
            {
                return;
            }
            // The first child renderer moves to layer 0 even when no member is found below; the
            // star count is then applied to the model of the slot stored at index 6.
            Renderer tRenderer = resObj.GetComponentInChildren<Renderer>();
            if (tRenderer != null)
            {
                tRenderer.gameObject.layer = 0;
            }
            TeamMemberUnit vUnit = tParam[5] as TeamMemberUnit;
            if (vUnit == null)
            {
                return;
            }
            int fakeObjIndex = (int)tParam[6];
            Utils.OnEquipStarCountChange(FakeObjModel[fakeObjIndex], 0, vUnit.StarCount, vUnit.MenPai);
        }

        /// <summary>
        /// Destroys the model immediately and clears its model and animation entries; an empty slot
        /// is untouched. nPos must be a valid index, since it is not checked here.
        /// </summary>
        public void DeleteTeamMemberModel(int nPos)
        {
            if (m_FakeObjModel[nPos] != null)
            {
                UnityEngine.Object.DestroyImmediate(m_FakeObjModel[nPos]);
                m_FakeObjModel[nPos] = null;
                m_ObjAnim[nPos] = null;
            }
        }

        public void DeleteAllModel()
        {
            for (int i = 0; i < 3; i++)
            {
                DeleteTeamMemberModel(i);
            }
            // The hide event fires on every call, even when no slot had a model.
            CEventManager.Instance.FireEvent(EEventType.Event_OnHideFakeObj);
        }

        public void SetAllModel(bool bActive)
        {
            for (int i = 0; i < m_FakeObjModel.Length; i++)
            {
                // Only models whose active state differs are toggled; empty slots are skipped.
                if (m_FakeObjModel[i] != null && m_FakeObjModel[i].activeSelf != bActive)
                {
                    m_FakeObjModel[i].SetActive(bActive);
                }
            }
        }

        private Transform GetTeamFakePos(Transform nTrans, int nPos)
        {
            if (nTrans == null)
            {
                return null;
            }
            // Slot nPos maps to the direct child named nPos+1, e.g. slot 2 maps to "3".
            return nTrans.Find((nPos + 1).ToString());
        }
    }
}
