/*
 * Drives data-table loading, plus helpers for resources and head-info objects. Preloading runs in
 * three stages. In the editor without bundle mode, each stage hands ReadTxtTable to DataProvider
 * on a thread-pool thread; otherwise it stores a TablesLoadTask handler and queues the shared
 * Tables/Pack load. Finishing stage two starts stage three, and stage three marks all tables read.
 * Diagnostic hooks on DataProvider record missing or touched table types, which the Flush methods
 * write out as table file lists. Head-info objects come from, and go back to, the active scene's
 * name-board pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Garrevex;
using System.Threading;

public class ResourceManager
{
    public delegate void LoadHeadInfoDelegate(GameObject objHeadInfo);

    /// <summary>
    /// Table types reported through the no-data hook with a count of zero or less; created by
    /// RegisterHanderForNoData and read by FlushLostDataTbToFile.
    /// </summary>
    private static HashSet<Type> mTypeHashSet;
    /// <summary>
    /// Types reported while CollectDataTypeStage1 runs its lookups.
    /// </summary>
    private static HashSet<Type> mCollectTypeSet;
    /// <summary>
    /// Types reported during CollectDataTypeStage2 that stage one had not already recorded.
    /// </summary>
    private static HashSet<Type> mCollectTypeSet2;
    #region 预加载表
    /// <summary>
    /// Skips the load when the flag set by OnPreGameTxt1Finish is already true.
    /// </summary>
    public static void BeginLoadPreGameTxt1()
    {
        if (GameManager.IsPreGameTxt1Finish)
        {
            return;
        }
        LoadPreGameTxt1();
    }

    /// <summary>
    /// In the editor without bundle mode, tables are read from loose text files via ReadTxtTable on
    /// a thread-pool thread, with OnPreGameTxt1Finish as the completion callback. Otherwise this
    /// stage's bundle handler is stored in TablesLoadTask before the shared pack load is queued.
    /// </summary>
    static void LoadPreGameTxt1()
    {
        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            ThreadPool.QueueUserWorkItem(a => Garrevex.DataProvider.Instance.PreGameTxtInit(ReadTxtTable, OnPreGameTxt1Finish));
        }
        else
        {
            TablesLoadTask._actExecute = ResourceLoadDel.OnABPreGameTxt1Finish;
            LoadTxtPack();
        }
    }
    /// <summary>
    /// Unlike stage two, finishing stage one does not start another stage; the log shows all three
    /// stage flags.
    /// </summary>
    public static void OnPreGameTxt1Finish()
    {
        GameManager.IsPreGameTxt1Finish = true;
        UnityEngine.Debug.Log(string.Format("<color=orange>### OnPreGameTxt1Finish  {0} {1} {2}</color>", GameManager.IsPreGameTxt1Finish, GameManager.IsPreGameTxt2Finish, GameManager.IsPreGameTxt3Finish));
    }

    public static void BeginLoadPreGameTxt2()
    {
        if (GameManager.IsPreGameTxt2Finish)
        {
            return;
        }
        LoadPreGameTxt2();
    }

    static void LoadPreGameTxt2()
    {
        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            ThreadPool.QueueUserWorkItem(a => Garrevex.DataProvider.Instance.PreGameTxt2Init(ReadTxtTable, OnPreGameTxt2Finish));
        }
        else
        {
            TablesLoadTask._actExecute = ResourceLoadDel.OnABPreGameTxt2Finish;
            LoadTxtPack();
        }
    }
    /// <summary>
    /// Stage three is started here, so beginning stage two is enough to get both stages.
    /// </summary>
    public static void OnPreGameTxt2Finish()
    {
        GameManager.IsPreGameTxt2Finish = true;
        BeginLoadPreGameTxt3();
        UnityEngine.Debug.Log(string.Format("<color=orange>### OnPreGameTxt2Finish  {0} {1} {2}</color>", GameManager.IsPreGameTxt1Finish, GameManager.IsPreGameTxt2Finish, GameManager.IsPreGameTxt3Finish));
    }

    public static void BeginLoadPreGameTxt3()
    {
        if (GameManager.IsPreGameTxt3Finish)
        {
            return;
        }
        LoadPreGameTxt3();
    }

    static void LoadPreGameTxt3()
    {
        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            ThreadPool.QueueUserWorkItem(a => Garrevex.DataProvider.Instance.PreGameTxt3Init(ReadTxtTable, OnPreGameTxt3Finish));
        }
        else
        {
            TablesLoadTask._actExecute = ResourceLoadDel.OnABPreGameTxt3Finish;
            LoadTxtPack();
        }
    }
    /// <summary>
    /// Last stage: besides its own flag, it sets IsFinishReadTables and notifies ResourceLoadDel
    /// that reading has finished.
    /// </summary>
    public static void OnPreGameTxt3Finish()
    {
        GameManager.IsPreGameTxt3Finish = true;
        GameManager.IsFinishReadTables = true;
        ResourceLoadDel.OnReadFinish();
        UnityEngine.Debug.Log(string.Format("<color=orange>### LoadPreGameTxt3  {0} {1} {2}</color>", GameManager.IsPreGameTxt1Finish, GameManager.IsPreGameTxt2Finish, GameManager.IsPreGameTxt3Finish));
    }
    #endregion
    /* 清除缺失表报错 */
    public static void RegisterHanderForNoData()
    {
        // Replaces any earlier set, so types recorded before a new registration are dropped.
        mTypeHashSet = new HashSet<Type>();

        // Ids of zero or below are ignored. A count of zero or less is logged as an error and its
        // type is recorded for FlushLostDataTbToFile; a positive count only logs a warning.
        DataProvider.OnInvaildDataEvent = (Type t, int id, int count) =>
        {
            if (id > 0)
            {
                if (count <= 0)
                {
                    LogModule.ErrorLog(string.Format("<color=yellow> 表还未加载，但已用到表数据，找开发人员 {0}  {1}</color>", t, id));
                    mTypeHashSet.Add(t);

                    return;
                }
                LogModule.WarningLog(string.Format("<color=blue> 表{0}中不能存在id为{1}的数据，找策划</color>", t, id));
            }
        };
    }

    /// <summary>
    /// Must follow RegisterHanderForNoData, which creates the set. The output file path is relative
    /// to the process working directory, and the file is rewritten from scratch on each call.
    /// </summary>
    public static void FlushLostDataTbToFile()
    {
        if (mTypeHashSet.Count <= 0)
        {
            return;
        }
        const string strClient_Tables = "/BundleData/Tables";
        string strClient_PublicRoot = UnityEngine.Application.dataPath + strClient_Tables + "/Public";

        string strClient_ClientRoot = UnityEngine.Application.dataPath + strClient_Tables + "/Client";
        const string strTabLostFileName = "tab_lost.txt";
        // Deleting first keeps a shorter list from leaving old lines behind, since
        // FileMode.OpenOrCreate does not truncate.
        if (File.Exists(strTabLostFileName))
        {
            File.Delete(strTabLostFileName);
        }
        using (FileStream fs = File.Open(strTabLostFileName, FileMode.OpenOrCreate))
        {
            using (StreamWriter sw = new StreamWriter(fs))
            {
                foreach (var type in mTypeHashSet)
                {
                    var strTypeShortName = type.ToString();
                    int nBeginIndex = strTypeShortName.LastIndexOf("Tab_");
                    // Keeps the text after the last "Tab_" in the type's full name, minus its
                    // final character.
                    string strTablName = strTypeShortName.Substring(nBeginIndex + 4, strTypeShortName.Length - nBeginIndex - 5);
                    // In the editor, one line is written for each folder, Public and Client, that
                    // holds the table file, so one type can yield two lines or none. Elsewhere
                    // only the bare file name is written.
                    if (EnvUtils.IsUnity_Editor())
                    {
                        bool publicExist = File.Exists(strClient_PublicRoot + "/" + strTablName + ".txt");
                        bool clientExist = File.Exists(strClient_ClientRoot + "/" + strTablName + ".txt");
                        if (publicExist)
                        {
                            sw.WriteLine("Public/" + strTablName + ".txt");
                        }

                        if (clientExist)
                        {
                            sw.WriteLine("Client/" + strTablName + ".txt");
                        }
                    }
                    else
                    {
                        sw.WriteLine(strTablName + ".txt");
                    }
                }

                sw.Flush();
            }
        }
    }

    /// <summary>
    /// Installs a hook that records every type DataProvider reports, then looks up id 1 in three
    /// tables so that types reported during those lookups land in the stage-one set.
    /// </summary>
    public static void CollectDataTypeStage1()
    {
        ResourceManager.mCollectTypeSet = new HashSet<Type>();
        DataProvider.OnCollectDataType = (Type t) =>
        {
            mCollectTypeSet.Add(t);
        };

        var datatmp = DataInstance<Tab_fwqlist>.Instance.GetDataById(1);
        var datatmp2 = DataInstance<Tab_StrLoading>.Instance.GetDataById(1);
        var datatmp3 = DataInstance<Tab_SceneClass>.Instance.GetDataById(1);
    }
    /// <summary>
    /// Must run after stage one, because the hook reads mCollectTypeSet. It keeps only types new to
    /// this stage, then looks up id 0 in two tables.
    /// </summary>
    public static void CollectDataTypeStage2()
    {
        mCollectTypeSet2 = new HashSet<Type>();
        DataProvider.OnCollectDataType = (Type t) =>
        {
            if (!mCollectTypeSet.Contains(t))
            {
                mCollectTypeSet2.Add(t);
            }
        };
        var datatmp = DataInstance<Tab_GuideType>.Instance.GetDataById(0);
        var datatmp2 = DataInstance<Tab_FunctionPrepare>.Instance.GetDataById(0);
    }

    /// <summary>
    /// Each set is written only when it exists and has entries: stage one is filtered by
    /// PreTables.txt and stage two by PreTables2.txt.
    /// </summary>
    public static void FlushCollectDataTypeTbToFile()
    {
        if (mCollectTypeSet != null && mCollectTypeSet.Count > 0)
        {
            WriteDataToFile(mCollectTypeSet, "tab_datatype_stage_1.txt", "PreTables.txt");
        }
        if (mCollectTypeSet2 != null && mCollectTypeSet2.Count > 0)
        {
            WriteDataToFile(mCollectTypeSet2, "tab_datatype_stage_2.txt", "PreTables2.txt");
        }
    }

    /// <summary>
    /// Lines of the filter file name tables to leave out of the output. After Trim, they are
    /// compared against the Public/ or Client/ path built for each type.
    /// </summary>
    private static void WriteDataToFile(HashSet<Type> set, string savePath, string filterTable)
    {
        if (set.Count <= 0)
        {
            return;
        }
        HashSet<string> orinalSet = new HashSet<string>();
        string strInputFilePath = Directory.GetCurrentDirectory() + "/../Tools/TableTool/" + filterTable;

        if (File.Exists(strInputFilePath))
        {
            using (FileStream fs = File.OpenRead(strInputFilePath))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    string strLine = sr.ReadLine();
                    // Reading stops at the first empty line or at end of file, so entries after a
                    // blank line never reach the filter.
                    while (!string.IsNullOrEmpty(strLine))
                    {
                        orinalSet.Add(strLine.Trim());
                        strLine = sr.ReadLine();
                    }
                }
            }
        }

        const string strClient_Tables = "/BundleData/Tables";
        string strClient_PublicRoot = UnityEngine.Application.dataPath + strClient_Tables + "/Public";

        string strClient_ClientRoot = UnityEngine.Application.dataPath + strClient_Tables + "/Client";
        if (File.Exists(savePath))
        {
            File.Delete(savePath);
        }
        using (FileStream fs = File.Open(savePath, FileMode.OpenOrCreate))
        {
            using (StreamWriter sw = new StreamWriter(fs))
            {
                foreach (var type in set)
                {
                    var strTypeShortName = type.ToString();
                    int nBeginIndex = strTypeShortName.LastIndexOf("Tab_");
                    string strTablName = strTypeShortName.Substring(nBeginIndex + 4, strTypeShortName.Length - nBeginIndex - 5);
                    if (EnvUtils.IsUnity_Editor())
                    {
                        bool publicExist = File.Exists(strClient_PublicRoot + "/" + strTablName + ".txt");
                        bool clientExist = File.Exists(strClient_ClientRoot + "/" + strTablName + ".txt");
                        if (publicExist)
                        {
                            // When both folders hold the table, the Public path is used.
                            strTablName = "Public/" + strTablName + ".txt";
                        }

                        else if (clientExist)
                        {
                            strTablName = "Client/" + strTablName + ".txt";
                        }
                        // When neither folder has the file, the bare name without .txt is what
                        // gets compared and written.
                        if (!orinalSet.Contains(strTablName))
                        {
                            sw.WriteLine(strTablName);
                        }
                    }
                    else
                    {
                        // Outside the editor, the filter file is read but not applied, and every
                        // type is written as its name plus .txt.
                        sw.WriteLine(strTablName + ".txt");
                    }
                }

                sw.Flush();
            }
        }
    }

    /// <summary>
    /// Uses the untyped Resources.Load overload when no type is given; Unity returns null when
    /// nothing matches the path.
    /// </summary>
    public static UnityEngine.Object LoadResource(string resPath, Type systemTypeInstance = null)
    {
        UnityEngine.Object resObj;

        if (systemTypeInstance == null)
        {
            resObj = UnityEngine.Resources.Load(resPath);
        }
        else
        {
            resObj = UnityEngine.Resources.Load(resPath, systemTypeInstance);
        }

        return resObj;
    }

    /// <summary>
    /// Destroy defers removal to the end of the current frame, while DestroyImmediate removes the
    /// object at once; a null object is ignored.
    /// </summary>
    public static void DestroyResource(UnityEngine.GameObject obj, bool bImmediate = false)
    {
        if (null != obj)
        {
            string resOjsName = obj.name;
            if (bImmediate)
            {
                UnityEngine.Object.DestroyImmediate(obj);
            }
            else
            {
                UnityEngine.Object.Destroy(obj);
            }
        }
    }

    /// <summary>
    /// Same as the overload above, but also sets the caller's variable to null so it no longer
    /// refers to the destroyed object.
    /// </summary>
    public static void DestroyResource(ref UnityEngine.GameObject obj, bool bImmediate = false)
    {
        if (null != obj)
        {
            string resOjsName = obj.name;
            if (bImmediate)
            {
                UnityEngine.Object.DestroyImmediate(obj);
            }
            else
            {
                UnityEngine.Object.Destroy(obj);
            }

            obj = null;
        }
    }

    // load prefab
    public static UnityEngine.Object InstantiateResource(string resPath, string szKey = "", Type systemTypeInstance = null,
                                                         Vector3 position = new Vector3(), Quaternion rotation = new Quaternion())
    {
        // Loads the same way as LoadResource, then instantiates the result at the given position
        // and rotation; returns null when the path loads nothing.
        UnityEngine.Object resObj = null;

        if (null == systemTypeInstance)
        {
            resObj = UnityEngine.Resources.Load(resPath);
        }
        else
        {
            resObj = UnityEngine.Resources.Load(resPath, systemTypeInstance);
        }

        if (null != resObj)
        {
            UnityEngine.Object cObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(resObj, position, rotation);
            if (null == cObject)
            {
                return null;
            }

            // An empty key keeps the name Unity gives the clone, which ends in "(Clone)".
            if (szKey.Length > 0)
            {
                cObject.name = szKey;
            }

            return cObject;
        }

        return null;
    }

    // load HeadInfo prefab
    public static void LoadHeadInfoPrefab(int nId, GameObject nParent, String strPrefabName, LoadHeadInfoDelegate delFun)
    {
        // Needs an active scene with a name-board pool; otherwise it only logs an error and delFun
        // is not called here.
        if ((GameManager.gameManager.ActiveScene == null) || (GameManager.gameManager.ActiveScene.NameBoardPool == null))
        {
            LogModule.ErrorLog("scene is not init when load headinfo");
            return;
        }

        // OnLoadHeadInfo is handed to the pool together with nParent and delFun, which match its
        // second and third parameters.
        GameManager.gameManager.ActiveScene.NameBoardPool.CreateUIFromBundle(nId, strPrefabName, OnLoadHeadInfo, nParent, delFun);
    }

    /// <summary>
    /// Parents the loaded head-info under the scene's name-board root when there is one, resets its
    /// local position and rotation, and binds its BillBoard to parent. Only then does it call the
    /// caller's delegate, so the delegate receives a positioned object.
    /// </summary>
    private static void OnLoadHeadInfo(GameObject resObj, object parent, LoadHeadInfoDelegate fun)
    {
        if (null != resObj)
        {
            if (null != GameManager.gameManager.ActiveScene.NameBoardRoot)
                resObj.transform.parent = GameManager.gameManager.ActiveScene.NameBoardRoot.transform;
            resObj.transform.localPosition = Vector3.zero;
            // LookRotation of Vector3.forward is the identity rotation.
            resObj.transform.localRotation = Quaternion.LookRotation(Vector3.forward);
            BillBoard bill = resObj.GetComponent<BillBoard>();
            // A reused object keeps the BillBoard that UnLoadHeadInfoPrefab disabled, so it is
            // re-enabled here; a new object gets the component added.
            if (null == bill)
            {
                bill = resObj.AddComponent<BillBoard>();
                bill.BindObj = parent as GameObject;
            }
            else
            {
                bill.BindObj = parent as GameObject;
                bill.enabled = true;
            }

            // Skipped when parent is not a GameObject, since BindObj is then null. The camera,
            // activation and BillSetAttr setup only happen for a bound board.
            if (null != bill && null != bill.BindObj)
            {
                if (GameManager.gameManager.ActiveScene.MainCamera != null) bill.MainCarmra = GameManager.gameManager.ActiveScene.MainCamera;
                bill.InitCameraPos();

                bill.BindObj = parent as GameObject;

                if (!bill.gameObject.activeSelf)
                {
                    bill.gameObject.SetActive(true);
                }
                GameManager.gameManager.BillSetAttr(bill);
                bill.ResetBillBoardPosition();
            }

            if (fun != null)
            {
                fun(resObj);
            }
        }
        else
        {
            LogModule.ErrorLog("load headinfo fail");
        }
    }

    /// <summary>
    /// Unbinds and disables the BillBoard before handing the object back to the pool, so a pooled
    /// board keeps no reference to its old target until OnLoadHeadInfo binds and re-enables it.
    /// </summary>
    public static void UnLoadHeadInfoPrefab(GameObject headInfo)
    {
        if (null == headInfo)
            return;

        BillBoard nBill = headInfo.GetComponent<BillBoard>();
        if (null != nBill)
        {
            if (GameManager.gameManager.ActiveScene != null && GameManager.gameManager.ActiveScene.MainCamera != null) nBill.MainCarmra = GameManager.gameManager.ActiveScene.MainCamera;
            nBill.InitCameraPos();

            nBill.BindObj = null;
            nBill.enabled = false;
        }

        //放到池子里面去
        if ((GameManager.gameManager.ActiveScene != null) && (GameManager.gameManager.ActiveScene.NameBoardPool != null))
        {
            GameManager.gameManager.ActiveScene.NameBoardPool.Remove(headInfo);
        }
    }

    /// <summary>
    /// Queues a TablesLoadTask for Tables/Pack. Each caller in this class sets
    /// TablesLoadTask._actExecute to its own handler right before calling this.
    /// </summary>
    public static void LoadTxtPack()
    {
        GameManager.gameManager.ABManager.AddLoadTask(new TablesLoadTask("Tables/Pack"));
    }

    /// <summary>
    /// Full table load. In the editor without bundle mode, DataProvider.ClientInit reads loose
    /// files through ReadTxtTable with the coroutine manager and ends in OnLoadTablesFinish.
    /// Otherwise ResourceLoadDel.OnLoadTable is set as the pack handler.
    /// </summary>
    public static void LoadBaseResource()
    {
        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            DataProvider.Instance.ClientInit(ReadTxtTable, StartCoroutineManager.inst, OnLoadTablesFinish);
        }
        else
        {
            TablesLoadTask._actExecute = ResourceLoadDel.OnLoadTable;
            LoadTxtPack();
        }
    }

    /// <summary>
    /// Builds Assets/BundleData/Tables/ plus strPath under the working directory and returns the
    /// file's text. It returns null when the file does not exist or when any step throws, in which
    /// case the exception is logged.
    /// </summary>
    public static string ReadTxtTable(string strPath)
    {
        try
        {
            var sb = MyStrBuilder.Get();
            sb.Append(Environment.CurrentDirectory + "/Assets");
            sb.Append("/BundleData/Tables/");
            sb.Append(strPath);
            string strText = null;
            string strPathFull = sb.ToString();
            // The builder goes back to its pool once the path string has been taken from it.
            MyStrBuilder.Recycle(sb);
            string strTableName = strPath.Split('.')[0].Substring(7);
            if (File.Exists(strPathFull))
            {
                StreamReader sr = File.OpenText(strPathFull);
                strText = sr.ReadToEnd();
                sr.Close();
            }
            return strText;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
        return null;
    }

    /// <summary>
    /// Only sets the tables-read flag; it is the completion callback passed to ClientInit.
    /// </summary>
    public static void OnLoadTablesFinish()
    {
        GameManager.IsFinishReadTables = true;
    }
}
