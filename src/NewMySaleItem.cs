/*
 * Shows one of the player's own stall slots on the auction sale page, either filled with a listed
 * item or as an empty placeholder. InitMySaleItem picks one of three displays, a general item
 * control, a BenYuan control or a JieYuan control, based on which payload field the auction record
 * carries. It also fills in the sold-out, price and password marks. Clicking a slot caches its
 * record in AuctionManager, moves the selection sprite to it and pops the matching tip. The static
 * m_SelectItem is shared by every slot, so only the latest clicked one stays highlighted.
 */
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class NewMySaleItem:ComponentBase
{
    /// <summary>
    /// 界元道具UI组件
    /// </summary>
    private JieYuanItemCtrl m_ItemCtrl_JieYuan;
    private GameObject m_ItemCtrl_JieYuanGo;
    /// <summary>
    /// 本原道具UI组件
    /// </summary>
    private BenYuanItemCtrl m_ItemCtrl_BenYuan;
    private GameObject m_ItemCtrl_BenYuanGo;
    //道具描述
   private UIItemCtrl m_ItemCtrl;
   private GameObject m_ItemCtrlObject;
   private GameObject m_SoldOutTitle;
   private UILabel m_Prices;
   private UILabel m_ItemName;
   private GameObject m_PasswordTitle;
   private GameObject m_HaveRoot;
   private GameObject m_NotHaveRoot;
   private UIButton m_NewMySaleItemBtn;

   private GameObject selectSprite;

   /// <summary>
   /// Each branch in InitMySaleItem that sets one of m_Item, m_Item_BenYuan or m_Item_JieYuan
   /// clears the other two, and ItemBtnOnClick pops a tip for whichever is set.
   /// </summary>
   private CItem m_Item;
   /// <summary>
   /// 本原道具描述
   /// </summary>
   private WELTATROBenYuanItemUnit m_Item_BenYuan;
   /// <summary>
   /// 界元道具
   /// </summary>
   private WELTATROJieYuanItemUnit m_Item_JieYuan;
   
   private WELTATROAuctionItem m_DataItem;
   
   static NewMySaleItem m_SelectItem;
   private void InitInspector()
   {
       var attrList = GetAttrList();
       var goList = attrList.m_lstGameObj;
       m_ItemCtrl_JieYuanGo = goList[0];
       m_ItemCtrl_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(m_ItemCtrl_JieYuanGo);
       m_ItemCtrl_BenYuanGo = goList[1];
       m_ItemCtrl_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(m_ItemCtrl_BenYuanGo);
       m_ItemCtrlObject = goList[2];
       m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_ItemCtrlObject);
       m_SoldOutTitle = goList[3];
       m_Prices = goList[4].GetComponent<UILabel>();
       m_ItemName = goList[5].GetComponent<UILabel>();
       m_PasswordTitle = goList[6];
       m_HaveRoot = goList[7];
       m_NotHaveRoot = goList[8];
       selectSprite = goList[9];
       var btnList = attrList.m_lstUIButton;
       m_NewMySaleItemBtn = btnList[0];

       UIEventListener.Get(gameObject).onClick = ItemBtnOnClick;
   }

   /// <summary>
   /// 初始化MySaleItem
   /// </summary>
   /// <param name="vItem"></param>
   public void InitMySaleItem(WELTATROAuctionItem vItem)
   {
       InitInspector();
       m_HaveRoot.SetActive(true);
       m_NotHaveRoot.SetActive(false);
       m_DataItem = vItem;
       // The four checks run in order, and each match overwrites the earlier ones. A record
       // carrying several payloads therefore shows the last: JieYuan over BenYuan over equipment
       // over common item.
       if (m_DataItem.ComItem!=null)
       {
           m_Item_BenYuan=null;
           m_Item_JieYuan=null;
           m_Item=new CItem(vItem.ComItem);
       }
       if (m_DataItem.EquipItem!=null)
       {
           m_Item_BenYuan=null;
           m_Item_JieYuan=null;
           m_Item=new CItem(vItem.EquipItem);
       }

       if (m_DataItem.BenYuanItem != null)
       {
           m_Item = null;
           m_Item_JieYuan = null;
           m_Item_BenYuan = m_DataItem.BenYuanItem;
       }

       if (m_DataItem.JieYuanItem!=null)
       {
           m_Item = null;
           m_Item_BenYuan = null;
           m_Item_JieYuan = m_DataItem.JieYuanItem;
       }

       
       // All three controls are hidden first, so a reused slot does not keep the previous item's
       // control visible.
       m_ItemCtrl.gameObject.SetActive(false);
       m_ItemCtrl_BenYuan.gameObject.SetActive(false);
       m_ItemCtrl_JieYuan.gameObject.SetActive(false);
       if (m_Item!=null)
       {
           //售完
            if(m_DataItem.State == (int)EAuctionState.Auction_State_Sold)
           {
               m_SoldOutTitle.SetActive(true);
           }
            else
           {
               m_SoldOutTitle.SetActive(false);
           }
           m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(m_Item, Utils.GetBitNumOfItemShowTypeList(2703));
           m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
           if (m_Item.IsEquipMent())
           {
               // Equipment names get a '·' and the JieLvl name appended, built with a pooled
               // StringBuilder that is recycled after ToString.
               StringBuilder sb= MyStrBuilder.Get();
               sb.Append(m_Item.GetName());
               sb.Append("·");
               sb.Append(AuctionItemOperator.SetJieLvlName(m_Item.GetEquipAttrTab.JieLvl));
               string ms = sb.ToString();
               MyStrBuilder.Recycle(sb);
               m_ItemName.text=ms;
           }
           else
           {
               m_ItemName.text=m_Item.GetName();
           }
           m_ItemName.color = Utils.GetColorByString(null, true, m_Item.GetQuality());
       }

       //本原
       if (m_Item_BenYuan!=null)
       {
           if(m_DataItem.State == (int)EAuctionState.Auction_State_Sold)
           {
               m_SoldOutTitle.SetActive(true);
           }
           else
           {
               m_SoldOutTitle.SetActive(false);
           }
           var tmpBenYuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Item_BenYuan.Id);
           // A BenYuan id missing from Tab_BenYuanItemBase leaves the BenYuan control hidden and
           // the name label unchanged.
           if (tmpBenYuan!=null)
           {
               m_ItemCtrl_BenYuan.gameObject.SetActive(true);
               m_ItemCtrl_BenYuan.ChangeItem(m_Item_BenYuan);
               m_ItemCtrl_BenYuan.SetButtonNoneBtnOnClick();
               m_ItemName.text =tmpBenYuan.Name;
           }
       }

       //界元
       if (m_Item_JieYuan!=null)
       {
           if(m_DataItem.State == (int)EAuctionState.Auction_State_Sold)
           {
               m_SoldOutTitle.SetActive(true);
           }
           else
           {
               m_SoldOutTitle.SetActive(false);
           }
           var tmpJieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_Item_JieYuan.Id);
           // The same holds for JieYuan, and here the name also takes the quality color from the
           // table row.
           if (tmpJieYuan!=null)
           {
               m_ItemCtrl_JieYuan.gameObject.SetActive(true);
               m_ItemCtrl_JieYuan.ChangeItem(m_Item_JieYuan, true, false);
               m_ItemCtrl_JieYuan.SetBtnOnClick();
               m_ItemName.text = tmpJieYuan.Name;
               m_ItemName.color = Utils.GetColorByString(null, true, tmpJieYuan.Quality);
           }
       }
       //价格
       m_Prices.text = m_DataItem.Price.ToString();
       //密码设置
       m_PasswordTitle.SetActive(m_DataItem.PasswordSpecified);
   }

   /// <summary>
   /// Turns the slot into the empty placeholder.
   /// </summary>
   public void Reset()
   {
       // InitInspector runs again so Reset also works on a slot that was never initialized;
       // clearing m_DataItem means a later click caches null.
       InitInspector();
       m_Item = null;
       m_Item_BenYuan = null;
       m_Item_JieYuan = null;
       m_DataItem = null;
       m_HaveRoot.SetActive(false);
       m_NotHaveRoot.SetActive(true);
   }

   /// <summary>
   /// ItemBtn响应
   /// </summary>
   /// <param name="go"></param>
   public void ItemBtnOnClick(GameObject go)
   {
       GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
       // The clicked record is cached in AuctionManager first, and the tip calls below also
       // receive it along with the payload and its EAuctionItemType.
       GameManager.gameManager.AuctionManager.CacheWELTATROAuctionItem = m_DataItem;
       // Unity's object truth test also skips a previous slot whose sprite was destroyed.
       if (m_SelectItem!=null&&m_SelectItem.selectSprite) 
       {
           m_SelectItem.selectSprite.SetActive(false);
       }

       selectSprite.SetActive(true);
       m_SelectItem = this;

       // For an empty slot all three fields are null, so only the sound, cache and highlight steps
       // happen.
       if (m_Item!=null)
       {
           GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(m_Item, m_DataItem, EAuctionItemType.Normal);
       }

       if (m_Item_BenYuan!=null)
       {
           GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(m_Item_BenYuan, m_DataItem, EAuctionItemType.BenYuan);
       }

       if (m_Item_JieYuan!=null)
       {
           GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(m_Item_JieYuan, m_DataItem, EAuctionItemType.JieYuan);
       }
   }
}
