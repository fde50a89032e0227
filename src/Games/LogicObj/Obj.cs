using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// Base of every scene object: bound to one GameObject and kept by ObjFactory, which calls
    /// ProcessUpdate each frame. Holds the server id, model id, object type, the transform and the
    /// object's own behaviours (effects, animation, head info).
    /// </summary>
    public class Obj
    {
        public GameObject gameObject;
        protected Transform m_ObjTransform;
        protected internal GameDefine_Globe.OBJ_TYPE m_ObjType;
        private List<ComponentBase> m_ChildComponents;
        private bool m_bInited;

        public Obj()
        {
        }

        /// <summary>The host's event bus, so that objects register with it by its name alone.</summary>
        protected static GfxEventManager GfxEventManager
        {
            get { return GfxLogicBrige.GfxEventManager; }
        }

        public Transform ObjTransform
        {
            get { return m_ObjTransform; }
        }

        public Transform transform
        {
            get { return gameObject != null ? gameObject.transform : null; }
        }

        /// <summary>The model under the object (its child "Model"), or null while it is loading.</summary>
        public GameObject ModelNode
        {
            get
            {
                Transform model = m_ObjTransform != null ? m_ObjTransform.Find("Model") : null;
                return model != null ? model.gameObject : null;
            }
        }

        public GameDefine_Globe.OBJ_TYPE ObjType
        {
            get { return m_ObjType; }
            set { m_ObjType = value; }
        }

        protected int m_ServerID = -1;
        public int ServerID
        {
            get { return m_ServerID; }
            set { m_ServerID = value; }
        }

        protected int m_ModelID = -1;
        public int ModelID
        {
            get { return m_ModelID; }
            set { m_ModelID = value; }
        }

        public Vector3 Position
        {
            get { return m_ObjTransform != null ? m_ObjTransform.position : Vector3.zero; }
            set
            {
                if (m_ObjTransform != null)
                {
                    m_ObjTransform.position = value;
                }
            }
        }

        public Quaternion Rotation
        {
            get { return m_ObjTransform != null ? m_ObjTransform.rotation : Quaternion.identity; }
            set
            {
                if (m_ObjTransform != null)
                {
                    m_ObjTransform.rotation = value;
                }
            }
        }

        #region effect
        private EffectLogic m_ObjEffectLogic;
        public EffectLogic ObjEffectLogic
        {
            get { return m_ObjEffectLogic; }
            set { m_ObjEffectLogic = value; }
        }

        /// <summary>Makes sure the object has its effect logic and binds it to the current model.</summary>
        public virtual void InitEffect()
        {
            if (gameObject == null)
            {
                return;
            }
            if (m_ObjEffectLogic == null)
            {
                m_ObjEffectLogic = CheckAndAddComp<EffectLogic>(this);
            }
            if (m_ObjEffectLogic != null)
            {
                m_ObjEffectLogic.InitEffect(gameObject);
            }
        }

        public virtual void PlayEffect(int effectID, EffectLogic.PlayEffectDelegate delPlayEffect = null, object param = null, object scale = null)
        {
            if (m_ObjEffectLogic == null)
            {
                InitEffect();
            }
            if (m_ObjEffectLogic != null)
            {
                float fScale = scale is float ? (float)scale : 1f;
                m_ObjEffectLogic.PlayEffect(effectID, delPlayEffect, param, fScale);
            }
        }

        public virtual void StopEffect(int effectID, bool bStopAll = true, bool bDestroy = false)
        {
            if (m_ObjEffectLogic != null)
            {
                m_ObjEffectLogic.StopEffect(effectID, bStopAll);
            }
        }

        public void ClearEffect()
        {
            if (m_ObjEffectLogic != null)
            {
                m_ObjEffectLogic.ClearEffect();
            }
        }

        #region wing
        /// <summary>Effect of the wing shown (Tab_WingTransmog.EffectID), -1 without wing.</summary>
        protected int m_CurrentWingEffectId = -1;
        private int m_ExtraWingEffectId = -1;

        /// <summary>Takes the wing's effects from its Tab_WingTransmog row (none for an unknown wing).</summary>
        public void InitWing(int nWingId)
        {
            StopWingEffect();
            m_CurrentWingEffectId = -1;
            m_ExtraWingEffectId = -1;
            Garrevex.Tab_WingTransmog transmog = Garrevex.DataInstance<Garrevex.Tab_WingTransmog>.Instance.GetDataById(nWingId);
            if (transmog != null)
            {
                m_CurrentWingEffectId = transmog.EffectID;
                if (transmog.HasExtraModel)
                {
                    m_ExtraWingEffectId = transmog.ExtraWingEffectId;
                }
            }
        }

        /// <summary>Plays the wing's effects on the model's wing point (restarting them).</summary>
        public void PlayWingEffect()
        {
            if (m_ObjEffectLogic == null || !m_ObjEffectLogic.IsHaveBindPoint("WingPoint"))
            {
                return;
            }
            StopWingEffect();
            if (m_CurrentWingEffectId != -1)
            {
                m_ObjEffectLogic.PlayEffect(m_CurrentWingEffectId);
            }
            if (m_ExtraWingEffectId != -1)
            {
                m_ObjEffectLogic.PlayEffect(m_ExtraWingEffectId);
            }
        }

        public void StopWingEffect()
        {
            if (m_ObjEffectLogic == null)
            {
                return;
            }
            if (m_CurrentWingEffectId != -1)
            {
                m_ObjEffectLogic.StopEffect(m_CurrentWingEffectId, true);
            }
            if (m_ExtraWingEffectId != -1)
            {
                m_ObjEffectLogic.StopEffect(m_ExtraWingEffectId, true);
            }
        }
        #endregion

        /// <summary>Shows or hides the object again by the scene's hide mask (players, NPCs ...).</summary>
        public virtual void ResetVisibal()
        {
            if (gameObject != null)
            {
                gameObject.SetActive(Singleton<ObjManager>.Instance.CanShowObj(this));
            }
        }
        #endregion

        #region life
        /// <summary>Called once by ObjFactory when the object is created for its GameObject.</summary>
        public virtual void OnInit()
        {
            if (gameObject != null)
            {
                m_ObjTransform = gameObject.transform;
            }
            m_bInited = true;
        }

        public void ProcessUpdate()
        {
            if (!m_bInited || !(bool)gameObject || !gameObject.activeSelf)
            {
                return;
            }
            if (m_ChildComponents != null)
            {
                for (int i = 0; i < m_ChildComponents.Count; ++i)
                {
                    ComponentBase comp = m_ChildComponents[i];
                    if (comp != null && comp.IsUpdateTimer == false)
                    {
                        comp.ProcessUpdate();
                    }
                }
            }
            Update();
        }

        protected virtual void Update()
        {
        }

        public virtual void LateUpdate()
        {
        }

        /// <summary>Disposes the behaviours this object added to itself (effects, animation, head info).</summary>
        public void RemoveAllChildComponent()
        {
            if (m_ChildComponents == null)
            {
                return;
            }
            for (int i = 0; i < m_ChildComponents.Count; ++i)
            {
                ComponentBase comp = m_ChildComponents[i];
                if (comp != null && comp.gameObject != null)
                {
                    ComponentFactory.Inst.RemoveComponent(comp);
                }
            }
            m_ChildComponents.Clear();
        }

        /// <summary>
        /// Gets or adds behaviour T on go (the object's own GameObject when go is null) and keeps it
        /// as a child of this object, so it updates and is disposed with it.
        /// </summary>
        public T CheckAndAddComp<T>(Obj owner, GameObject go = null, bool needInit = true, GameObject preObj = null) where T : ComponentBase
        {
            GameObject target = go != null ? go : (owner != null ? owner.gameObject : gameObject);
            if (target == null)
            {
                return null;
            }
            T comp = ComponentFactory.Inst.CheckAndCreateComponent<T>(target, needInit, preObj);
            if (comp != null)
            {
                if (m_ChildComponents == null)
                {
                    m_ChildComponents = new List<ComponentBase>();
                }
                if (!m_ChildComponents.Contains(comp))
                {
                    m_ChildComponents.Add(comp);
                }
            }
            return comp;
        }
        #endregion
    }
}
