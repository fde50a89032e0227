/*
 * Ladder helpers driven by the server clock and the data tables. Two helpers treat the first day
 * of a month before 05:00 as part of the previous month. GetRefreshTime turns the month of the
 * next reset into localized text through GetMonth. GetLadderTab picks the ladder table row for the
 * player's current score, and GetServerName maps a server IP to its display name.
 */
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
public class  LadderUtils
{
   public  static int NextMonth()
   {
      // Returns cur.Month, except on day 1 before 05:00, when it returns cur.Month - 1.
      int nRefreshTime = 0;
      var cur = TimeCheckHelp.GetCurServerDateTime();
      if (cur.Day == 1)
      {
         if (cur.Hour < 5)
         {
            nRefreshTime = cur.Month - 1;
         }
         else
         {
            nRefreshTime = cur.Month;
         }
      }
      else
      {
         nRefreshTime = cur.Month;

      }

      return nRefreshTime;
   }


   public static string GetRefreshTime()
   {
      var cur= TimeCheckHelp.GetCurServerDateTime();
      string time = "";
      if (cur.Day == 1)
      {
         if (cur.Hour < 5)
         {
            time = GetMonth(false, cur.Month);
         }
         else
         {
            // Asks for the following month; GetMonth wraps 13 to "1", so December yields "1".
            time = GetMonth(true, cur.Month + 1);

         }
      }
      else
      {
         time = GetMonth(true, cur.Month + 1);
      }


      // The month text fills a localized dictionary string, such as the 15th of a month passing
      // the next month's number.
      return  StrDictionary.GetClientDictionaryString(1662287, time);

   }

   static string GetMonth(bool bIsNext, int nMonth)
   {
      string nRefreshMonth = string.Empty;
      if (bIsNext == false)
      {
         nRefreshMonth = nMonth.ToString();
      }
      else
      {
         if (nMonth == 13)
         {
            nRefreshMonth = "1";
         }
         else
         {
            nRefreshMonth = nMonth.ToString();
         }

      }
      return nRefreshMonth;
   }



   public static Tab_Ladder GetLadderTab()
   {
      Tab_Ladder cfg = null;
   
     // Rows are walked in list order; the result is the last row before the first whose JiFen
     // exceeds the score. For example, with JiFen 0, 100 and 300 and a score of 150, the 100 row
     // is returned. If the first row already exceeds the score, that row is returned; an empty
     // list gives null.
     List<Tab_Ladder>  allCfgs = DataInstance<Tab_Ladder>.Instance.ListData;

      for (int i = 0; i < allCfgs.Count; i++)
      {
         if (cfg == null)
         {
            cfg = allCfgs[i];
         }

         if (allCfgs[i].JiFen > GameManager.gameManager.PlayerDataPool.LadderData.Score)
         {
            break;
         }

         cfg = allCfgs[i];
      }

      return cfg;
   }

   public static string GetServerName(string ServerIp)
   {
      List<Tab_fwqlist>  svrCfgs = DataInstance<Tab_fwqlist>.Instance.ListData;
      for (int i = 0; i < svrCfgs.Count; i++)
      {
         var cfg=    svrCfgs[i];
         // Returns the first row whose Ip matches exactly, or an empty string if none matches.
         if (cfg.Ip.Equals(ServerIp))
         {
            return cfg.ServerName;
         }
      }

      return string.Empty;
   }
   
   
   
}
}
