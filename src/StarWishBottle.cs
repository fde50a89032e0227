/*
 * Drives one wish bottle widget. Init reads the player's bottle data and mission counts, then
 * shows one of three states: a progress bar, a glow effect, or a limit flag.
 * UpdateBottleProgressValue keeps the slider, percent label, flow particles and water shader in
 * step. PlayFierceEffect swaps the idle rope and quality tweens for a one-shot shake, and
 * ResetFierceEffect swaps them back. Awake must run first, since it takes every reference from the
 * attribute list by index. Clicking the bottle opens the reward panel for the stored id.
 */
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class StarWishBottle : ComponentBase
{
    private UISlider slider;  //纵条进度条组件
    private UILabel sliderProgress;  //进度条数值
    private GameObject sliderEffect;  //流水粒子光效
    private Material m_waterMat;  //水纹理组件
    private int m_ProgressValue;  //当前瓶子进度
    private GameObject m_Effect;  //瓶子发光光效
    private GameObject m_limitFlag;  //瓶子限制标记

    //动画
    private TweenRotation ropeNormal;
    private TweenRotation ropeFierce;
    private TweenRotation bottleFierce;
    private TweenRotation qualityNormal;
    private TweenRotation qualityFierce;

    private int m_BottleId;  //当前瓶子的Id

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        // The shake lasts as long as the fierce quality tween, because its end is what restores
        // the idle loops; without this hook the bottle would stay in the fierce pose.
        qualityFierce.SetOnFinished(ResetFierceEffect);
    }

    //初始化组件
    private void InitInspector()
    {
        // The attribute list order is required: objects 0–7 are the slider, flow effect, water
        // mesh, rope, bottle, quality, glow and limit flag; label 0 is the percent text and button
        // 0 is the click target.
        AttributeList al = GetAttrList();

        List<UnityEngine.GameObject> vGoList = al.m_lstGameObj;

        slider = vGoList[0].GetComponent<UISlider>();
        sliderEffect = vGoList[1];
        m_waterMat = vGoList[2].GetComponent<MeshRenderer>().material;
        TweenRotation[] tempRopeTween = vGoList[3].GetComponents<TweenRotation>();  //肯定是两个
        // Tweens are split by tweenGroup: group 0 becomes the idle loop and group 1 the fierce
        // shake. Other groups are ignored, and a missing group leaves its field null.
        for (int i = 0; i < tempRopeTween.Length; i++)
        {
            if (tempRopeTween[i].tweenGroup == 0)
            {
                ropeNormal = tempRopeTween[i];
            }
            else if (tempRopeTween[i].tweenGroup == 1)
            {
                ropeFierce = tempRopeTween[i];
            }
        }
        bottleFierce = vGoList[4].GetComponent<TweenRotation>();
        TweenRotation[] tempQualityTween = vGoList[5].GetComponents<TweenRotation>();
        for (int i = 0; i < tempQualityTween.Length; i++)
        {
            if (tempQualityTween[i].tweenGroup == 0)
            {
                qualityNormal = tempQualityTween[i];
            }
            else if (tempQualityTween[i].tweenGroup == 1)
            {
                qualityFierce = tempQualityTween[i];
            }
        }
        m_Effect = vGoList[6];
        m_limitFlag = vGoList[7];

        sliderProgress = al.m_lstLabel[0];

        al.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    //初始化瓶子属性
    public void Init(int bottleId)
    {
        m_BottleId = bottleId; //记录瓶子Id
        WELTATROStarWishBottleData data = GameManager.gameManager.PlayerDataPool.GetWELTATROStarWishBottleData(bottleId);
        // With no record the bottle shows as empty and usable: progress 0, slider visible, no glow
        // and no limit flag.
        if (null == data)  //服务器没有数据。（发的数据必定大于等于0）
        {
            UpdateBottleProgressValue(0);
            slider.gameObject.SetActive(true);
            m_Effect.SetActive(false);
            m_limitFlag.SetActive(false);
            return;
        }

        UpdateBottleProgressValue(data.StarWishBottleRate);  //更新进度条值
        if (IsCountLimit(bottleId))
        {
            slider.gameObject.SetActive(false);
            m_limitFlag.SetActive(true);
            m_Effect.SetActive(false);
            return;
        }
        else
        {
            slider.gameObject.SetActive(true);
        }
        // Glow appears once the rate reaches 100; for example, 100 or 120 lights it and 99 does
        // not.
        m_Effect.SetActive(data.StarWishBottleRate >= 100);  //发光特效
        m_limitFlag.SetActive(false);  //采取次数限制，复位次数不限制
    }

    //根据服务器发过来的限制次数标记，判断瓶子是否能点击旋转
    private bool IsCountLimit(int bottleId)
    {
        // Only rows matching this bottle, the server world level range and the group are checked.
        // A match returns false (not limited) in three cases: it has CountLimit -1, its MDId lies
        // outside 2058–2113, or its CountLimit minus the mission value is above 0. If no row frees
        // the bottle, including when no row matches, the result is true. Example: CountLimit 3 and
        // mission value 3 gives 0, so that row does not free the bottle.
        List<Tab_StarWishItem> configData = DataInstance<Tab_StarWishItem>.Instance.ListData;
        int worldLevel = GameManager.gameManager.ServerCfg.StarWishWorldLevel;
        int shipingQu = GameManager.gameManager.ServerCfg.StarWishGroup;
        for (int i = 0; i < configData.Count; i++)  //根据目前已经拿到的任务值 判断是否能触发动画效果
        {
            if ((bottleId == configData[i].RewardType)  //瓶子
                 && (worldLevel >= configData[i].WorldMin && worldLevel <= configData[i].WorldMax)  // 世界级
                 && configData[i].paramSec == shipingQu)  //时空梦镜对应配置
            {
                if (configData[i].CountLimit != -1 && configData[i].MDId >= 2058 && configData[i].MDId <= 2113)  //任务值
                {
                    if (configData[i].CountLimit -
                        GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)configData[i].MDId)
                        > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        return true;
    }

    //瓶子进度值改变。可供瓶子摇晃完然后刷新数据。
    public void UpdateBottleProgressValue(int value)
    {
        m_ProgressValue = value;

        // Converts the percent to the 0–1 slider range and clamps anything above 1. For example,
        // 150 gives 1.5, then 1, while the label still reads 150%.
        float progress = value / 100f;
        if (float.IsNaN(progress))  //0/0
        {
            progress = 0;
        }
        else if (progress > 1)  //策划防一手后台多调值
        {
            progress = 1;
        }
        slider.value = progress;
        sliderProgress.text = m_ProgressValue.ToString() + "%";

        // Flow particles run only for a nonzero value, and the water shader gets the same clamped
        // fraction as the slider.
        sliderEffect.SetActive(value != 0);
        m_waterMat.SetFloat(ShaderProp.Value, progress);
    }

    //采取星愿之后，触发的动画效果
    public void PlayFierceEffect()
    {
        ropeNormal.enabled = false;
        ropeFierce.enabled = true;
        bottleFierce.enabled = true;
        qualityNormal.enabled = false;
        qualityFierce.enabled = true;

        // Resetting before PlayForward restarts the shake from the start, even if an earlier shake
        // is still running.
        ropeFierce.ResetToBeginning();
        ropeFierce.PlayForward();
        bottleFierce.ResetToBeginning();
        bottleFierce.PlayForward();
        qualityFierce.ResetToBeginning();
        qualityFierce.PlayForward();
    }
    public void ResetFierceEffect()
    {
        ropeNormal.enabled = true;
        ropeFierce.enabled = false;
        bottleFierce.enabled = false;
        qualityNormal.enabled = true;
        qualityFierce.enabled = false;

        ropeNormal.PlayForward();
        qualityNormal.PlayForward();
    }

    //点击后触发子面板--奖励一览
    public void ItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(UIInfo.StarWishInitBottleRewardPanel, (bool bSync, object[] vParams) =>
        {

            // The event fires in the show callback, after the panel is up, and carries the id
            // stored by Init.
            CEventManager.Instance.FireEvent(EEventType.Event_InitBottleReward, m_BottleId);  //根据对应的瓶子Id更新
        });
    }
}
