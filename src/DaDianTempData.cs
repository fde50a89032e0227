using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One-shot flags and analytics codes, kept in statics for the whole process.
/// </summary>
public class DaDianTempData
{
    /// <summary>
    /// 全局，一个新手自动扫荡记录仅打一次
    /// </summary>
    public static bool DaDian_MopUp = false;
    /// <summary>
    /// 记录进入地图的场景ID 用于跳过等级礼包奖励的打点
    /// </summary>
    public static int DaDian_SceneID = 0;
    /// <summary>
    /// 全局，一个新手玩家信息打一次
    /// </summary>
    public static bool DaDian_PlayerInfo = false;
    /// <summary>
    /// 全局，一个新手CDK打一次
    /// </summary>
    public static bool DaDian_CDK = false;
    /// <key> 活动ID </key>
    /// <value> 打点值 </value>
    public static Dictionary<int, int> ActivityIdDict = new Dictionary<int, int>()
    {
        { 135,8 },
        { 297,9 },
        { 151,28 },
        { 488,35 },
        { 496,36 },
        { 270,43 },
        { 302,46 },
        { 347,50 },
        { 490,64 },
        { 301,80 },
        { 100,81 },
        { 492,900 },//V级赏月
        { 318,1001 },
        { 407,1003 },//新春找茬
        { 340,1004 },
        { 243,1009 },
        { 396,1011 },//猜灯谜
        { 398,1012 },//无限正邪
        { 424,1014 },//放烟花
        { 495,1060 },//生存狩猎
        { 880,1061 },//桑恋
        { 505,1062 },//黄金龙
        { 507,1100 },//新春祈福
        { 514,1200 },//试炼变装
        { 515,1300 },//灯会
        { 516,1301 },//元宵节
        { 524,1400 },//劳动
        { 525,1500 },//唐掌柜
        { 529,1510 },//劳动
        { 550,1600 },//三八节
        { 560,1700 },//踏青
        { 582,1800 },//任逍遥
        { 590,1900 },//奇件录
        { 610,2000 },//海边
        { 642,2001 },//夏日水花
        { 760,2100 },//军训
        { 1645,3000 },//周年庆典
    };

}
