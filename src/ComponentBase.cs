/*
 * Gives plain C# classes a MonoBehaviour-like lifecycle bound to a GameObject. ComponentFactory
 * creates and registers an instance per GameObject and type. ProcessInit binds it and calls Awake,
 * ProcessUpdate drives Update down the tree of child components, and ProcessDispose tears it down.
 * Each component tracks the child components, timer ids and coroutines it started, taking those
 * lists from MyListPool, so that disposal can stop and release them. After disposal, Recyle clears
 * the GameObject binding unless canDestory is false.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class ComponentBase
{
    /// <summary>
    /// When true, ComponentFactory drops this component from its registry without calling
    /// ProcessDispose.
    /// </summary>
    public bool fromGoBack = false;
    /// <summary>
    /// Set by CreateUpdateTimer; while true, ProcessUpdate does not call Update here, and a
    /// parent's ProcessUpdate skips this component and its whole subtree.
    /// </summary>
    public bool IsUpdateTimer;
    public UpdateTimerType updateTimerType;

    /// <summary>
    /// Child components whose lifetime follows this one; null before ProcessInit and again after
    /// ProcessDispose, and AddComp2Comp adds nothing while it is null.
    /// </summary>
    private List<ComponentBase> allChildCompoent;
    private List<IEnumerator> allCoroutineKeys;
    /// <summary>
    /// Ids from CreateAndAddTimer that ProcessDispose still has to remove from TimerManager.
    /// </summary>
    private List<int> allTimerIDs;

    private bool isActive;
    /// <summary>
    /// Starts true and only Recyle sets it false; ProcessDispose stops after clearing timers and
    /// coroutines when it is false.
    /// </summary>
    private bool compIsHide = true;
    /// <summary>Set while ShowOrHide keeps the component hidden (compIsHide is ProcessDispose's).</summary>
    private bool compShowOrHideHidden;
    private bool isInit;
    /// <summary>
    /// Instance id of the bound GameObject, taken in ProcessInit and -1 before that;
    /// ComponentFactory.RemoveComponent uses it as the registry key, and Recyle does not reset it.
    /// </summary>
    private int compName = -1;
    private string rootCompName = "";
    /// <summary>
    /// When false, Recyle called without its argument leaves the GameObject binding and timer
    /// settings untouched.
    /// </summary>
    public bool canDestory = true;
    public long InstanceId;
    public GameObject gameObject;
    public Transform transform;
    /// <summary>
    /// Name of the GameObject the component sits on, as a MonoBehaviour's name is.
    /// </summary>
    public string name
    {
        get { return gameObject != null ? gameObject.name : null; }
        set { if (gameObject != null) gameObject.name = value; }
    }
    /// <summary>
    /// Pop animation kinds of UIAnimationUtil.AddPopUIAnimation; 0 fades and scales up.
    /// </summary>
    public static class PopAnimationType
    {
        public const int MiddleToBig = 0;
    }
    private AttributeList attrlistComp = null;
    public bool IsPanel = false;
    public bool IsObj = false;


    //implement the current sub class 
    public virtual void Awake()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void OnEnable()
    {               

    }

    public virtual void OnDisable()
    {

    }

    public virtual void OnDestroy()
    {

    }

    public virtual bool OnComponentShow()
    {
        return false;
    }

    public virtual bool OnComponentHide()
    {
        return false;
    }

    /// <summary>
    /// Set by CheckAndAddComp; when true, ProcessDispose calls OnDisable and OnDestroy even if
    /// ProcessInit never ran.
    /// </summary>
    private bool m_bNeedInit = true;
    public bool bNeedInit
    {
        get { return m_bNeedInit; }
        set { m_bNeedInit = value; }
    }

    /// <summary>
    /// Runs the children first, then this component's Update. Nothing runs for a missing, destroyed
    /// or self-inactive GameObject, or before ProcessInit.
    /// </summary>
    public void ProcessUpdate()
    {
        // The bool cast uses Unity's object test, which is false for destroyed objects as well as
        // for null.
        if (!(bool)this.gameObject || !this.gameObject.activeSelf)
            return;

        if (!isInit)
            return;

        if (allChildCompoent != null)
        {
            for (int i = 0; i < allChildCompoent.Count; ++i)
            {
                if (allChildCompoent[i].IsUpdateTimer == false)
                {
                    allChildCompoent[i].ProcessUpdate();
                }
            }
        }
        if (this.IsUpdateTimer)
        {
        }
        else
        {
            this.Update();
        }
    }

    public virtual void OnPreDestroy()
    {

    }

    public virtual void OnRecle()
    { }

    public virtual void OnReUse()
    { }

    /// <summary>
    /// The order matters: OnPreDestroy sees the component intact, timers and coroutines stop before
    /// the children go, and OnDisable and OnDestroy run after the children are disposed. An
    /// exception from OnPreDestroy is logged so that teardown continues.
    /// </summary>
    public void ProcessDispose()
    {
        try
        {
            OnPreDestroy();
        }
        catch (Exception e)
        {
            LogModule.ErrorLog((null != this.gameObject ? this.gameObject.name : "gameObject Is Nil") + " " + e.ToString());
        }
        //如果有定时器，先移除掉定时器
        if (allTimerIDs != null)
        {
            for (int i = 0; i < allTimerIDs.Count; i++)
            {
                TimerManager.Inst.RemoveTimer(allTimerIDs[i]);
            }
            // The list goes back to the pool, so the field is nulled to keep a later dispose from
            // recycling it twice.
            MyListPool<int>.Recycle(allTimerIDs);
            allTimerIDs = null;
        }
        //是否是项目自己的updateTimer
        if (this.IsUpdateTimer)
        {
            TimerManager.Inst.RemoveUpdateTimer(this.updateTimerType, this);
        }
        //如果有协程
        if (allCoroutineKeys != null)
        {
            for (int i = 0; i < allCoroutineKeys.Count; i++)
            {
                IEnumerator key = allCoroutineKeys[i];
                if (key != null)
                {
                    StartCoroutineManager.inst.RemoveCoroute(key);
                }
            }
            // The coroutine list is cleared but kept, and AddAndProcessCoroutine reuses it.
            allCoroutineKeys.Clear();
        }
        // compIsHide is false only after an earlier Recyle, so a repeated dispose stops here and
        // neither disposes children nor calls OnDestroy again.
        if (!compIsHide)
            return;
        //删除子节点
        if (allChildCompoent != null)
        {
            for (int i = 0; i < allChildCompoent.Count; i++)
            {
                ComponentBase comp = allChildCompoent[i];
                if (comp != null)
                {
                    // Removing the child from the factory registry calls its ProcessDispose unless
                    // fromGoBack is set, so the whole subtree is torn down.
                    ComponentFactory.Inst.RemoveComponent(comp);
                }
            }
            MyListPool<ComponentBase>.Recycle(allChildCompoent);
            allChildCompoent = null;
        }
        //dispose god
        if (IsPanel)
            UIManager.Instance().RemoveComponentBase(this);
        if (IsObj)
            GameManager.gameManager.RemoveComponentBase(this);

        this.attrlistComp = null;

        // Example: a child added with needInit false and never initialized skips both hooks; with
        // needInit true, both run regardless of isInit.
        if (m_bNeedInit)
        {
            OnDisable();
            OnDestroy();
        }
        else
        {
            if (isInit)
            {
                OnDisable();
                OnDestroy();
            }
        }
        isInit = false;

        //重写recle这个函数,置为null
        Recyle();


    }

    public void ForceInit()
    {
        this.ForceProcessInit();
    }

    /// <summary>
    /// Clearing isInit makes ProcessInit run Awake again; the child list, timers and coroutines
    /// already held are kept.
    /// </summary>
    public void ForceProcessInit(GameObject obj = null)
    {
        this.isInit = false;
        if (obj != null)
        {
            this.gameObject = obj;
        }
        this.ProcessInit(obj);
    }

    /// <summary>
    /// Returns at once when already initialized, so Awake runs once per init. An exception from
    /// Awake is logged, and the component is still marked initialized.
    /// </summary>
    public virtual ComponentBase ProcessInit(GameObject obj = null)
    {
        if (isInit)
            return this;

        if (null != obj)
            this.gameObject = obj;

        // An init takes a pooled list unless the behaviour still holds one (a forced re-init keeps
        // its children); ProcessDispose returns it to the pool.
        this.allChildCompoent = this.allChildCompoent ?? MyListPool<ComponentBase>.Get();

        if (null != this.gameObject)
        {
            // This id keys the component in ComponentFactory, and CompName and IsEqualObjName
            // compare against it.
            this.compName = this.gameObject.GetInstanceID();

            this.transform = gameObject.transform;

            this.attrlistComp = this.gameObject.GetComponent<AttributeList>();
        }

        try
        {
            Awake();
        }
        catch (Exception e)
        {
            LogModule.ErrorLog((null != this.gameObject ? this.gameObject.name : "gameObject is nil") + " " + e.ToString());
        }

        this.isInit = true;

        return this;
    }

    public Transform[] GeneralAllChild()
    {
        return null;
    }

    /// <summary>
    /// The argument only selects T; the lookup goes to the factory registry for this GameObject.
    /// </summary>
    public ComponentBase GetComponent<T>(T tclass) where T : ComponentBase
    {
        return ComponentFactory.Inst.GetComponent<T>(this.gameObject);
    }

    /// <summary>The engine component T on this object's GameObject (null when it has none).</summary>
    public T GetComponent<T>()
    {
        // Needs a bound GameObject; it looks up engine components, not ComponentBase ones.
        return this.gameObject.GetComponent<T>();
    }

    /// <summary>The host's event bus, so that panels register with it by its name alone.</summary>
    protected static GfxEventManager GfxEventManager
    {
        get { return GfxLogicBrige.GfxEventManager; }
    }

    #region Child
    public T CreateComponent<T>(T cl, GameObject obj) where T : new()
    {
        return new T();
    }

    /// <summary>
    /// The child is disposed with this component by ProcessDispose; it is dropped silently if this
    /// component is not initialized.
    /// </summary>
    public ComponentBase AddComp2Comp(ComponentBase com)
    {
        if (null != this.allChildCompoent)
            this.allChildCompoent.Add(com);
        return com;
    }
    #endregion

    #region Coroutine

    /// <summary>
    /// Starts ie through StartCoroutineManager and remembers it so that ProcessDispose can stop it;
    /// null is ignored.
    /// </summary>
    public void AddAndProcessCoroutine(IEnumerator ie)
    {
        if (ie != null)
        {
            if (allCoroutineKeys == null)
            {
                allCoroutineKeys = MyListPool<IEnumerator>.Get();
            }
            StartCoroutineManager.inst.ProcessFun(ie);
            allCoroutineKeys.Add(ie);
        }
    }

    public void RemoveCoroutine(IEnumerator ie)
    {
        if (ie != null)
        {
            StartCoroutineManager.inst.RemoveCoroute(ie);
            if (allCoroutineKeys != null)
            {
                allCoroutineKeys.Remove(ie);
            }
        }
    }
    #endregion
    #region Timer

    /// <summary>
    /// Hands Update over to TimerManager's update timer of the given type. From then on
    /// ProcessUpdate no longer calls Update, and ProcessDispose unregisters the timer.
    /// </summary>
    public void CreateUpdateTimer(UpdateTimerType type)
    {
        this.updateTimerType = type;
        this.IsUpdateTimer = true;
        TimerManager.Inst.CreateUpdateTimer(type, this);
    }

    public int CreateAndAddTimer(float delayStartTime, float delayOnceTime, int loopCount, bool isFrame, Timer.ProcessOnceCallBack callback1 = null, object o1 = null, Timer.FinishAllCallBack callback2 = null, object o2 = null)
    {
        int id = TimerManager.Inst.CreateTimer(delayStartTime, delayOnceTime, loopCount, isFrame, callback1, o1, callback2, o2);
        if (allTimerIDs == null)
        {
            allTimerIDs = MyListPool<int>.Get();
        }
        allTimerIDs.Add(id);
        return id;
    }

    /// <summary>
    /// Only forgets the id without cancelling the timer, for one that has already ended; -1 is
    /// ignored.
    /// </summary>
    public void CheckAndRemoveTimer(int timerID)
    {
        if (allTimerIDs == null || timerID == (-1))
        {
            return;
        }
        allTimerIDs.Remove(timerID);
    }

    /// <summary>
    /// Cancels the timer only when this component created it and returns true; other ids are left
    /// running and give false.
    /// </summary>
    public bool RemoveTimer(int timerID)
    {
        if (allTimerIDs == null || allTimerIDs.Count == 0)
        {
            return false;
        }
        if (allTimerIDs.Remove(timerID))
        {
            TimerManager.Inst.RemoveTimer(timerID);
            return true;
        }
        return false;
    }

    #endregion

    public AttributeList GetAttrList()
    {
        return this.attrlistComp;
    }

    public bool IsInited
    {
        get { return this.isInit; }
    }

    public bool IsActive
    { get { return isActive; } set { isActive = value; } }

    public int CompName
    {
        get { return this.compName; }
    }

    public string GetRootCompName()
    {
        return rootCompName;
    }

    /// <summary>
    /// Compares against the GameObject instance id, not a name.
    /// </summary>
    public bool IsEqualObjName(int str)
    {
        return str == this.CompName;
    }

    /// <summary>Sets a label's text; a missing label is skipped.</summary>
    protected void SetLabel(UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text;
        }
    }

    /// <summary>Sets a sprite's sprite name; a missing sprite is skipped.</summary>
    protected void SetSprite(UISprite sprite, string spriteName)
    {
        if (sprite != null)
        {
            sprite.spriteName = spriteName;
        }
    }

    private string GetRootObjName()
    {
        if (this.gameObject == null)
            return "";

        return this.gameObject.name;
    }

    #region 组件的回收

    /// <summary>
    /// Passing true forces the reset even when canDestory is false. The reset unbinds the
    /// GameObject and Transform, re-arms m_bNeedInit and clears the update-timer setting.
    /// </summary>
    public void Recyle(bool b = false)
    {
        if (!b)
        {
            if (!canDestory)
                return;
        }

        this.gameObject = null;
        this.compIsHide = false;
        this.m_bNeedInit = true;

        this.transform = null;
        this.updateTimerType = UpdateTimerType.NotTimer;
        this.IsUpdateTimer = false;
        ComponentPools.inst.RemoveComponent(this);
    }
    #endregion

    #region componentShow&&hide

    /// <summary>
    /// Changes the GameObject's state only when it differs. If the component is initialized, the
    /// show or hide hook runs even when the state was already right, and OnEnable or OnDisable runs
    /// only when that hook returns false.
    /// </summary>
    public void SetRootObjActive(bool b)
    {
        //执行Active的过程
        if (null != this.gameObject && this.gameObject.activeSelf != b)
            this.gameObject.SetActive(b);

        if (this.isInit)
        {
            //1、如果要显示节点 
            if (b)
            {
                //显示节点的时候，如果没有继承OnComponentShow就走OnEnable,继承了就不走OnEnable
                if (!OnComponentShow())
                    this.OnEnable();
            }
            else
            {
                if (!OnComponentHide())
                    this.OnDisable();
            }
        }
    }

    /// <summary>
    /// Only the first hide request deactivates the GameObject. Any other call, showing or hiding
    /// again while hidden, clears the flag and runs ProcessInit; that returns at once for an
    /// initialized component and does not itself reactivate the GameObject.
    /// </summary>
    public void ShowOrHide(bool isShow)
    {
        //如果外部要求隐藏，而当前组件还没有被隐藏，就隐藏
        if (!isShow && !this.compShowOrHideHidden)
        {
            this.compShowOrHideHidden = true;

            this.SetRootObjActive(false);
            return;
        }
        //否则重新走一遍逻辑
        this.compShowOrHideHidden = false;
        this.ProcessInit();
    }

    #endregion

    #region 增删自己的子component
    public T CheckAndAddComp<T>(GameObject obj, bool needInit = true, GameObject preObj = null) where T : ComponentBase
    {
        return (T)CheckAndAddComp(obj, typeof(T), needInit, preObj);
    }

    public ComponentBase CheckAndAddComp(GameObject obj, Type type, bool needInit = true, GameObject preObj = null)
    {
        if (type == null)
            return null;


        if (!(bool)obj)
        {
            return null;
        }
        ProfilerUtil.BeginSample("ComponentBase.GetComponent");
        // An existing registration is returned as it is and is not added to this component's
        // children.
        ComponentBase comp = ComponentFactory.Inst.GetComponent(obj, type.Name);
        ProfilerUtil.EndSample();
        if (null != comp)
        {
            if (needInit)
            {
                comp.m_bNeedInit = true;
            }
            return comp;
        }

        ProfilerUtil.BeginSample("ComponentBase.CheckAndCreateComponent");
        // The factory registers the new component and, when needInit is true, runs its ProcessInit
        // before m_bNeedInit is set below.
        comp = ComponentFactory.Inst.CheckAndCreateComponent(obj, type, needInit, preObj);
        ProfilerUtil.EndSample();

        comp.m_bNeedInit = needInit;

        return AddComp2Comp(comp);
    }

    /// <summary>
    ///  find the comp with objName then remove it from the comp list and destroy it
    /// </summary>
    /// <param name="go"></param>
    public void RemoveChildObj(GameObject go)
    {
        // Walks backwards so that RemoveAt does not shift unvisited entries. It needs the child
        // list, so this component must be initialized and not yet disposed; children whose
        // GameObject is gone are skipped.
        for (int i = allChildCompoent.Count - 1; i >= 0; i--)
        {
            ComponentBase comp = allChildCompoent[i];
            if ((bool)comp.gameObject)
                if (comp.gameObject == go)
                {
                    ComponentFactory.Inst.RemoveComponent(comp);
                    allChildCompoent.RemoveAt(i);
                }
        }
    }

    public void RemoveChildComponent(ComponentBase tcomp)
    {
        // The factory disposes the component first, then it is dropped from this list; tcomp need
        // not be a child of this component.
        ComponentFactory.Inst.RemoveComponent(tcomp);
        this.allChildCompoent.Remove(tcomp);
    }


    public void DeleteChildObj(GameObject go, bool bImmediate)
    {
        // Detaching first disposes the child components while their GameObject still exists.
        RemoveChildObj(go);
        if (bImmediate)
        {
            GameObject.DestroyImmediate(go);
            return;
        }
        GameObject.Destroy(go);
    }

    /// <summary>
    /// Destroys obj at the end of the frame, as a behaviour script would; a GameObject that this
    /// behaviour holds as a child object has its behaviours detached first.
    /// </summary>
    protected void Destroy(UnityEngine.Object obj)
    {
        // A non-GameObject object, or a component with no child list, goes straight to
        // Object.Destroy.
        GameObject go = obj as GameObject;
        if (go != null && allChildCompoent != null)
        {
            RemoveChildObj(go);
        }
        UnityEngine.Object.Destroy(obj);
    }

    /// <summary>
    /// The older name of Destroy.
    /// </summary>
    protected void DestroyObject(UnityEngine.Object obj)
    {
        Destroy(obj);
    }
    #endregion

    /// <summary>Copies original (with its whole tree, for a GameObject), as Object.Instantiate.</summary>
    public static T Instantiate<T>(T original) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original);
    }

    /// <summary>Copies original under parent, keeping its local placement, as Object.Instantiate.</summary>
    public static T Instantiate<T>(T original, Transform parent) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original, parent);
    }
}
