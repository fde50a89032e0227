/*
 * Holds the shown details of an offline opponent: name, profession, HP, level, combat power,
 * TargetHeadPeiShiId and sex. The constructor sets all seven, and the public setters allow them to
 * change afterwards.
 */
using Garrevex;
using UnityEngine;

public class OfflineCompetionData
{
    public string TargetName { get; set; }
    public int TargetProfession { get; set; }
    public long TargetHp { get; set; }

    public int TargetLvl { get; set; }
    

    public long TargetCombatPower { get; set; }
    

    public int TargetHeadPeiShiId { get; set; }


    public int TargetSex { get; set; }

    public OfflineCompetionData(string strTargetName, int nTargetProfession, long lTargetHp, int nTargetLvl, long lTargetCombatPower, int nTargetHeadPeiShiId,int nTargetSex)
    {
        TargetName = strTargetName;
        TargetProfession = nTargetProfession;
        TargetHp = lTargetHp;
        TargetLvl =nTargetLvl;
        TargetCombatPower = lTargetCombatPower;
        TargetHeadPeiShiId = nTargetHeadPeiShiId;
        TargetSex = nTargetSex;
    }
}
