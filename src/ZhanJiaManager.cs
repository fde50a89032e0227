/*
 * Loads a model scene under a new root object, keeps references to its boss model and camera
 * children, and lets callers show or hide the boss and move the camera. Those references exist
 * only after the load callback has run, which is also when IsLoaded turns true. DestroyScene
 * removes the root and clears the loaded flag.
 */
using System;
using UnityEngine;

public class ZhanJiaManager
{
    private GameObject sceneObjRoot;

    private GameObject bossModelRoot;

    private GameObject cameraRoot;

    private bool m_isLoaded = false;

    public bool IsLoaded => m_isLoaded;

    public void LoadModelScene(Action loadFinish)
    {
        // Shader keywords are global state, so DestroyScene disables both again.
        Shader.EnableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");

        sceneObjRoot = new GameObject("ZhanJia");
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new CharModelLoadTask("Prefab/Effect/WSScene/WS_SWzhanjiaScene", 17, sceneObjRoot, delegate (string modelName, GameObject resObj, object param1, object param2, object param3)
        {
            resObj.name = "ZhanJiaScene";
            bossModelRoot = resObj.transform.Find("SWzhanjiaScene/Root/tianming/Model").gameObject;
            cameraRoot = resObj.transform.Find("SWzhanjiaScene/Root/Camera").gameObject;

            // Both ratios are compared as two-decimal strings. A 2000x1500 screen gives 1.3333,
            // shown as "1.33", which matches, so the camera moves to the fixed position in
            // ResetCamera.
            string curStr = 1.334091f.ToString("F2");
            float curAspectRatio = Screen.width / (float)Screen.height;
            string aspectRatioStr = curAspectRatio.ToString("F2");
            if (aspectRatioStr == curStr)
            {
                ResetCamera();
            }

            // The callback runs before the flag is set, so IsLoaded still reads false inside
            // loadFinish.
            loadFinish?.Invoke();
            loadFinish = null;
            m_isLoaded = true;
        }, null, null, null));
    }

    public void DestroyScene()
    {
        Shader.DisableKeyword("FAKEOBJ_ON");
        Shader.DisableKeyword("NPCDIALOG_ON");

        UnityEngine.GameObject.Destroy(sceneObjRoot);
        m_isLoaded = false;
    }

    public void HideBoss()
    {
        if (bossModelRoot != null)
        {
            bossModelRoot.SetActive(false);
        }
    }

    public void ShowBoss()
    {
        if (bossModelRoot != null)
        {
            bossModelRoot.SetActive(true);
        }
    }

    private void ResetCamera()
    {
        cameraRoot.transform.localPosition = new Vector3(0, 75f, -419.5f);
    }

    public void SetCameraPosition(Vector3 nPos)
    {
        if (cameraRoot == null)
        {
            return;
        }
        cameraRoot.transform.localPosition = nPos;
    }

}
