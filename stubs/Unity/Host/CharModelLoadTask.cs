// Stand-in for the host project's model load (CharModelLoadTask): loads a model prefab under a parent and calls back; the hot-fix code may hook the loading.
using System;
using UnityEngine;

public class CharModelLoadTask : LoadTask
{
    public delegate void LoadSingleFinish(string modelName, GameObject resObj, object param1, object param2, object param3);

    /// <summary>The hot-fix code's handler for model loads; without one the task loads by itself.</summary>
    public static Action<CharModelLoadTask> _actExecute;

    public readonly int m_nModelType;
    public readonly GameObject m_ParentObj;
    public readonly LoadSingleFinish m_delFinish;
    public readonly object m_Param1;
    public readonly object m_Param2;
    public readonly object m_Param3;

    public CharModelLoadTask(string path, int modelType, GameObject parent, LoadSingleFinish finish, object param1 = null, object param2 = null, object param3 = null)
        : base(path, (int)ASSETBUNDLE_PRIORITY.AP_NORMAL)
    {
        m_nModelType = modelType;
        m_ParentObj = parent;
        m_delFinish = finish;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    /// <summary>Makes an instance of the model under the task's parent (a blank placeholder when the model is missing).</summary>
    public GameObject InstantiateModel()
    {
        return Instantiate(m_ParentObj);
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
            return;
        }
        GameObject inst = InstantiateModel();
        if (m_delFinish != null)
        {
            m_delFinish(m_strPath, inst, m_Param1, m_Param2, m_Param3);
        }
    }
}
