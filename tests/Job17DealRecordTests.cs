using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 17, auction deal records: the sale page's deal button asks for the records, their answer
/// opens the deal record window with one row per record.
/// </summary>
public class Job17DealRecordTests
{
    [Fact]
    public void TheDealButtonOpensTheDealRecordWindowWithARowPerRecord()
    {
        Game.EnterScene();
        GameObject page = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/NewWantSale"));
        NewWantSaleLogic sale = ComponentFactory.Inst.CheckAndCreateComponent<NewWantSaleLogic>(page);

        Game.Click(sale.GetAttrList().m_lstGameObj[9]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.DealRecordPanel), 300), "the deal record window did not open");

        GameObject window = UIManager.GetUIByUIInfo(UIInfo.DealRecordPanel);
        Assert.Single(window.GetComponentsInChildren<Transform>(true), t => ComponentFactory.Inst.GetComponent<DealItem>(t.gameObject) != null);
        UIManager.CloseUI(UIInfo.DealRecordPanel);
    }
}
