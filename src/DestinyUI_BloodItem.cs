/*
 * Drives one entry of the blood list and keeps it in sync with its scene model. Every instance
 * shares one static selection effect and one static selected item. Init reads the table row, the
 * player's blood data and the model, then calls UpdateItem to refresh the label, red point, model
 * effects and progress. OnClick moves the highlight to this entry, retargets the destiny camera
 * and then runs the callback given to Init. Init must run before UpdateItem or OnClick, because
 * both use the data it loads.
 */
using System;
using Garrevex;
using UnityEngine;

public class DestinyUI_BloodItem
{
    GameObject obj;
    UISprite bg;
    UISprite sprite;
    UILabel normalName;
    UILabel selectName;
    UILabel lvDes;
    GameObject redPoint;

    /// <summary>
    /// One effect shared by all entries, reparented under whichever entry is selected.
    /// </summary>
    static GameObject selectEffect;

    public int itemId;

    /// <summary>
    /// Only raised in UpdateItem, never lowered.
    /// </summary>
    int oldLv;

    public Tab_DestinyBloodBase bloodBase;
    Tab_DestinyBloodBase nextBloodBase;
    public WELTATRONewBloodData bloodData;
    public Tab_DestinyBloodLevelUp bloodLevelUp;
    public Tab_DestinyBloodLevelUp nextBloodLevelUp;

    DestinyGameObjectItem modelItem;

    /// <summary>
    /// The static field allows at most one highlighted entry at a time.
    /// </summary>
    public static DestinyUI_BloodItem selectItem;

    Action action;

    public void SetObjActive(bool isactive)
    {
        if (obj != null)
        {
            obj.SetActive(isactive);
        }
    }

    public DestinyUI_BloodItem(GameObject obj)
    {
        this.obj = obj;
        this.bg = obj.transform.Find("Bg").GetComponent<UISprite>();
        this.sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
        this.normalName = obj.transform.Find("NormalName").GetComponent<UILabel>();
        this.selectName = obj.transform.Find("SelectName").GetComponent<UILabel>();
        this.lvDes = obj.transform.Find("LvDes").GetComponent<UILabel>();
        this.redPoint = obj.transform.Find("RedPoint").gameObject;

        // Only the first constructed instance creates the effect, under its own background.
        if (selectEffect == null)
        {
            selectEffect = new GameObject("selectEffect");
            selectEffect.transform.SetParent(this.bg.transform);
            selectEffect.transform.localPosition = Vector3.zero;
            selectEffect.transform.localScale = Vector3.one;
            selectEffect.SetActive(false);
            string effectName = "WSUIeffect/WS_UI_tianming_03";
            EffectManager.Instance.CreateEffect(effectName, selectEffect, 0, effectName);
        }

        UIEventListener.Get(obj).onClick = OnClick;
    }

    public void Init(Tab_DestinyBloodBase bloodBase, Action action)
    {
        itemId = bloodBase.ID;
        this.bloodBase = bloodBase;
        this.action = action;
        // Ids 5, 8 and 13 map to fixed next rows; every other id uses id + 1. UpdateItem uses the
        // result to decide whether this entry drives its own model's progress.
        if (itemId == 5)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(1);
        }
        else if (itemId == 8)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(10);
        }
        else if (itemId == 13)
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(9);
        }
        else
        {
            nextBloodBase = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
        }
        bloodData = GameManager.gameManager.TheDestinyManager.GetBloodData(itemId);
        modelItem = GameManager.gameManager.TheDestinyManager.GetObjectItem(itemId);
        oldLv = bloodData.Level;

        var str = MyStrBuilder.Get();
        str.Append("BloodIconNormal_");
        str.Append(itemId);
        string normal = str.ToString();
        MyStrBuilder.Recycle(str);

        sprite.spriteName = normal;
        // Names shorter than two characters make Substring throw ArgumentOutOfRangeException.
        normalName.text = bloodBase.Name.Substring(0, 2);
        selectName.text = bloodBase.Name.Substring(0, 2);
        UpdateItem();
    }

    public void UpdateItem()
    {
        // For example, item 3 at level 7 looks up row 30007 and next row 30008. Levels must stay
        // below 10000, or the key runs into the next item's ids.
        int pointId = itemId * 10000 + bloodData.Level;
        bloodLevelUp = DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(pointId);
        nextBloodLevelUp = DataInstance<Tab_DestinyBloodLevelUp>.Instance.GetDataById(pointId + 1);
        // If the current level has no row, the next level's row stands in for it.
        if (bloodLevelUp == null)
        {
            bloodLevelUp = nextBloodLevelUp;
        }

        if (bloodData.Level > 0)
        {
            lvDes.text = StrDictionary.GetClientDictionaryString(160000, bloodData.Level);
        }
        else
        {
            lvDes.text = StrDictionary.GetClientDictionaryString(161000);
        }

        UpdateRedPoint();

        // An unlocked model has one effect removed and gets a different effect depending on the
        // item id.
        if (bloodData.Level > 0)
        {
            modelItem.UnlockBlood(true);
            modelItem.RemoveEffect("WSScene/WS_CJ_tianming_zhuzi_05");

            if (itemId == 1)//舍身剑：黄龙
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_07", true);
                GameManager.gameManager.TheDestinyManager.PlayBloodDragonAni();
            }
            else if (itemId == 13)//涅槃
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_07", true);
                GameManager.gameManager.TheDestinyManager.PlayBloodNiePanAni();
            }
            else
            {
                modelItem.CreateEffect("WSScene/WS_CJ_tianming_zhuzi_03", true);
            }
        }
        else
        {
            modelItem.UnlockBlood(false);
        }
        if (bloodData.Level > oldLv)
        {
            oldLv = bloodData.Level;
        }

        // Item 5 sets item 1's model, using the limit level of row 6. For example, level 5 with a
        // limit of 10 gives 0.5, then 0.75 + 0.125 = 0.875. Levels from 0 to the limit map to the
        // range 0.75 to 1.
        if (itemId == 5)
        {
            DestinyGameObjectItem dragon = GameManager.gameManager.TheDestinyManager.GetObjectItem(1);
            Tab_DestinyBloodBase temp = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
            float progress = (float)bloodData.Level / temp.LimitLevel;
            dragon.SetProgress(0.75f + progress / 4);
        }
        else if (itemId == 13)
        {
            DestinyGameObjectItem dragon = GameManager.gameManager.TheDestinyManager.GetObjectItem(9);
            Tab_DestinyBloodBase temp = DataInstance<Tab_DestinyBloodBase>.Instance.GetDataById(itemId + 1);
            float progress = (float)bloodData.Level / temp.LimitLevel;
            dragon.SetProgress(0.75f + progress / 4);
        }
        else if (itemId == 16)
        {
            // Item 16 divides by a fixed 20, so level 10 gives 0.875.
            float progress = (float)bloodData.Level / 20;
            modelItem.SetProgress(0.75f + progress / 4);
        }
        // Runs in addition to the branches above. When the next row is gated by this item, it sets
        // this entry's own model progress, which overwrites the value set for item 16.
        if (nextBloodBase != null && nextBloodBase.LimitBloodId == itemId)
        {
            float progress = (float)bloodData.Level / nextBloodBase.LimitLevel;
            modelItem.SetProgress(0.75f + progress / 4);
        }
    }

    public void UpdateRedPoint()
    {
        bool show = DestinyUI_Blood.IsMeetCondition(bloodBase);
        redPoint.SetActive(show);
    }

    void OnClick(GameObject go)
    {
        // A plain click always passes duration index 3.
        OnClick(3);
    }

    public void OnClick(int durationIndex)
    {
        // Clears the previous highlight first, even when that was this same entry.
        Unselect();

        selectItem = this;

        bg.spriteName = "SelectBg";
        // Moves the shared effect under this entry's background before showing it.
        selectEffect.transform.SetParent(bg.transform);
        selectEffect.transform.localPosition = Vector3.zero;

        var str = MyStrBuilder.Get();
        str.Append("BloodIconSelect_");
        str.Append(itemId);
        string select = str.ToString();
        MyStrBuilder.Recycle(str);

        sprite.spriteName = select;
        normalName.gameObject.SetActive(false);
        selectName.gameObject.SetActive(true);
        selectEffect.SetActive(true);

        // Camera calls run before the callback, so the callback sees the new target and the
        // updated selectItem.
        GameManager.gameManager.TheDestinyManager.ChangeTarget(itemId, durationIndex, -1);
        GameManager.gameManager.TheDestinyManager.ChangeState(DestinyCamera.CameraState.Normal);
        GameManager.gameManager.TheDestinyManager.SelectTarget(true);
        GameManager.gameManager.TheDestinyManager.SetCameraLayer(11, false);
        // Throws if Init was never called, because action is still null.
        action();
    }

    /// <summary>
    /// Acts on the static selectItem rather than on this instance, so any entry can clear the
    /// current selection.
    /// </summary>
    public void Unselect()
    {
        if (selectItem != null)
        {
            selectItem.bg.spriteName = "NormalBg";

            var str = MyStrBuilder.Get();
            str.Append("BloodIconNormal_");
            str.Append(selectItem.itemId);
            string normal = str.ToString();
            MyStrBuilder.Recycle(str);

            selectItem.sprite.spriteName = normal;
            selectItem.normalName.gameObject.SetActive(true);
            selectItem.selectName.gameObject.SetActive(false);
            selectEffect.SetActive(false);

            selectItem = null;
        }
    }
}
