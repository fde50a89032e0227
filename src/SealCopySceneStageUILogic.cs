/*
 * Runs the stage panel for a copy scene, switching between a "First" and a "Second" group of
 * labels. Awake loads thirteen consecutive dictionary strings into m_StrList and binds labels by
 * child name. OnEnable registers the guard-item event, fills the labels from SealCSData and, in
 * scene 1101, starts a timer. After 190 seconds the timer sets SealNext, which makes a later
 * refresh show the second group. GetEquipedShouHuExpRate and GetShouHuExpRate read the
 * experience-bonus attribute from an equip table row.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;

public class SealCopySceneStageUILogic : ComponentBase
{
    /// <summary>
    /// Holds the last rate that was shown. Starting at -1 forces the first UpdateExpShouhu call to
    /// write the label.
    /// </summary>
    private int nRate = -1;

    private GameObject m_Frist;
    private GameObject m_Second;

    private UILabel m_Title;            // 标题
    private UILabel SealCSStage;        // 波数
    private UILabel SealCSKill;         // 怪物击杀
    private UILabel SealCSExp;          // 经验获取
    private UILabel SealCSShouHu;      // 守护之翼
    private UILabel SealCSBuff;         // 紫气东来
    private UILabel SealCSPotion;       // 经验药水
    private UILabel SealCSTips;         // 提示

    private UILabel SealCSBuff2;         // 紫气东来
    private UILabel SealCSTips2;         // 提示  
    private UILabel SealCsKill2;         // 怪物击杀
    private UILabel SealCSTips1;        // 提示

    private bool SealNext=false;

    private string[] m_StrList;

    public override void Awake()
	{
        // The format strings used below are indexed 0 to 12 from this array, so every index maps
        // to the id 2003189 plus that index.
        m_StrList = new string[13];
        for (int i = 0; i < m_StrList.Length; i++)
        {
            m_StrList[i] = StrDictionary.GetClientDictionaryString(2003189 + i);
        }

        Init();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
        // SealNext is reset only after this refresh and the timer start, so this refresh still
        // uses whatever value SealNext held before.
        UpdateCopySceneStage();
        SealTick();
        SealNext = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
    }

    private void Init()
    {
        // The labels are found by child name under "First" and "Second". A missing child makes
        // Find return null and the GetComponent call then throws.
        m_Frist = transform.Find("First").gameObject;
        m_Second = transform.Find("Second").gameObject;

        m_Title = m_Frist.transform.Find("Title").GetComponent<UILabel>();
        SealCSStage = m_Frist.transform.Find("Stage").GetComponent<UILabel>();
        SealCSExp = m_Frist.transform.Find("Exp").GetComponent<UILabel>();
        SealCSKill = m_Frist.transform.Find("Kill").GetComponent<UILabel>();
        SealCSShouHu = m_Frist.transform.Find("ShouHu").GetComponent<UILabel>();
        SealCSBuff = m_Frist.transform.Find("Buff").GetComponent<UILabel>();
        SealCSPotion = m_Frist.transform.Find("Potion").GetComponent<UILabel>();
        SealCSTips = m_Frist.transform.Find("Tips").GetComponent<UILabel>();

        SealCSBuff2 = m_Second.transform.Find("Buff").GetComponent<UILabel>();
        SealCSTips2 = m_Second.transform.Find("Tips").GetComponent<UILabel>();
        SealCsKill2 = m_Second.transform.Find("Kill").GetComponent<UILabel>();
        SealCSTips1 = m_Second.transform.Find("Tips1").GetComponent<UILabel>();
    }

    /// <summary>
    /// Relabels only when the rate differs from the cached one. A zero rate gets a red colour tag
    /// and any other rate gets a green tag before the number.
    /// </summary>
    private void UpdateExpShouhu( )
    {
        int nTemp = GetEquipedShouHuExpRate();

        if(nRate!= nTemp)
        {
            nRate = nTemp;

            string buffstr = (nTemp == 0 ? "[ff0a0a]" : "[00c200]") + nTemp.ToString();

            SealCSShouHu.text = string.Format(m_StrList[0], buffstr);
        }
    }

    private void UpdateCopySceneStage()
    {
        SealCSData SealCS = GameManager.gameManager.PlayerDataPool.SealCSData;
        // A zero StageTime leaves every label unchanged. It also keeps the division in the title
        // from dividing by zero.
        if (SealCS.StageTime == 0)
            return;
		
		//从CopySceneLimit表读取活动的各种数值相关
		Tab_CopySceneLimit tempCopySceneLimit = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);

        if (SealCS != null)
        {
			
            //Title
			if(tempCopySceneLimit!=null){
				m_Title.text = tempCopySceneLimit.Name;
				// This replaces the name written on the line above. The second value is integer
				// math: LogicTime 600000 and StageTime 60 give 600000/1000/60 = 10.
				m_Title.text = string.Format(m_StrList[1], SealCS.Stage, tempCopySceneLimit.LogicTime / 1000 / SealCS.StageTime);
			}

            // Kill
            SealCSKill.text = string.Format(m_StrList[2], SealCS.MonsterKillNum);

            // Exp
            SealCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(SealCS.Exp));

            //Buff
            string buffstr = SealCS.Buff == 0 ? m_StrList[5] : "[00c200]" + (SealCS.Buff * 10).ToString();
            
            // A zero buff shows the fixed string from index 5. Otherwise the buff is shown in
            // green multiplied by ten, so 3 shows "30".
            SealCSBuff.text = string.Format(m_StrList[4], buffstr);

            // Potion
            buffstr = SealCS.ExpPotion == 0 ? m_StrList[7] : "[00c200]" + SealCS.ExpPotion.ToString();
            SealCSPotion.text = string.Format(m_StrList[6], buffstr);

            // Tips
            SealCSTips.text = m_StrList[8];
        }
        //因为在场景为1101和1102时，tips内容为一行，增加窗口高度
        UIWidget BGwindow = transform.Find("BG2").GetComponent<UIWidget>();
        // The background is resized and moved on every refresh, whichever group is visible.
        BGwindow.height = 100;
        transform.Find("BG2").localPosition = new Vector3(0f, -16.5f, 0f);
        if (SealNext)
        {
            // The groups are switched by scaling one to zero rather than deactivating it, so both
            // stay active.
            m_Frist.transform.localScale = Vector3.zero;
            m_Second.transform.localScale = Vector3.one;

            string localbuffstr = SealCS.Buff == 0 ? m_StrList[5] : "[00c200]" + (SealCS.Buff * 10).ToString();

            SealCSBuff2.text = string.Format(m_StrList[4], localbuffstr);

            SealCSTips1.text = m_StrList[9];

            // Only scenes 1101 and 1102 write the boss-kill line and the second tip. In any other
            // scene those two labels keep their earlier text.
            if (GameManager.gameManager.RunningScene == 1101)
            {
                SealCsKill2.text = string.Format(m_StrList[10], SealCS.BossKillNum, 1);
                SealCSTips2.text = m_StrList[11];
            }
            else if (GameManager.gameManager.RunningScene == 1102)
            {
                SealCsKill2.text = string.Format(m_StrList[10], SealCS.BossKillNum, 1);
                SealCSTips2.text = m_StrList[12];
            }
        }
        else
        {
            m_Frist.transform.localScale = Vector3.one;
            m_Second.transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Looks at the item in the Hook equip slot and scans Attribute0 to Attribute5 in that order.
    /// The first slot whose ID is EXPPLUSPROP supplies the value, divided by 100 in integer math,
    /// so 1500 gives 15 and 150 gives 1. No item, no table row or no matching attribute gives 0.
    /// </summary>
    public static int GetEquipedShouHuExpRate()
    {
        int nRate = 0;

        Games.Item.CItem equip = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EquipComponent.Hook);

        if (equip != null)
        {
            Tab_EquipAttr ea = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equip.ItemId);
            if (ea != null)
            {
                if (ea.Attribute0ID == (int)APPENDATTR.EXPPLUSPROP)
                {
                    nRate = ea.Attribute0Value / 100;
                }
                else
                    if (ea.Attribute1ID == (int)APPENDATTR.EXPPLUSPROP)
                    {
                        nRate = ea.Attribute1Value / 100;
                    }
                    else
                        if (ea.Attribute2ID == (int)APPENDATTR.EXPPLUSPROP)
                        {
                            nRate = ea.Attribute2Value / 100;
                        }
                        else if (ea.Attribute3ID == (int)APPENDATTR.EXPPLUSPROP)
                        {
                            nRate = ea.Attribute3Value / 100;
                        }
                        else if (ea.Attribute4ID == (int)APPENDATTR.EXPPLUSPROP)
                        {
                            nRate = ea.Attribute4Value / 100;
                        }
                        else if (ea.Attribute5ID == (int)APPENDATTR.EXPPLUSPROP)
                        {
                            nRate = ea.Attribute5Value / 100;
                        }
            }
        }

        return nRate;
    }


    /// <summary>
    /// Uses the same ordered scan and the same divide-by-100 rule, but reads the table row for the
    /// given item id instead of the equipped Hook item.
    /// </summary>
    public static int GetShouHuExpRate(int id)
    {
        int nRate = 0;
        Tab_EquipAttr ea = DataInstance<Tab_EquipAttr>.Instance.GetDataById(id);
        if (ea != null)
        {
            if (ea.Attribute0ID == (int)APPENDATTR.EXPPLUSPROP)
            {
                nRate = ea.Attribute0Value / 100;
            }
            else
                if (ea.Attribute1ID == (int)APPENDATTR.EXPPLUSPROP)
                {
                    nRate = ea.Attribute1Value / 100;
                }
                else
                    if (ea.Attribute2ID == (int)APPENDATTR.EXPPLUSPROP)
                    {
                        nRate = ea.Attribute2Value / 100;
                    }
                    else if (ea.Attribute3ID == (int)APPENDATTR.EXPPLUSPROP)
                    {
                        nRate = ea.Attribute3Value / 100;
                    }
                    else if (ea.Attribute4ID == (int)APPENDATTR.EXPPLUSPROP)
                    {
                        nRate = ea.Attribute4Value / 100;
                    }
                    else if (ea.Attribute5ID == (int)APPENDATTR.EXPPLUSPROP)
                    {
                        nRate = ea.Attribute5Value / 100;
                    }
        }
        return nRate;
    }

    private void SealTick()
    {
        if (GameManager.gameManager.RunningScene == 1101)
        {
            // The coroutine runs on StartCoroutineManager.inst rather than on this component.
            StartCoroutineManager.inst.StartCoroutine(Time());
        }
    }

    private IEnumerator Time()
    {
        // Waits 190 one-second steps, about 190 seconds, before switching to the second group.
        for (int j = 190; j > 0; j--)
        {
            yield return new WaitForSeconds(1);
        }
        SealNext = true;
    }
}
