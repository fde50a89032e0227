namespace Games.GlobeDefine
{
    /// <summary>
    /// Bits of PlayerPreferenceData.AutoCombatSkillUseDrug. The war pet skill is bit 7: the combat settings
    /// page's seventh skill toggle (CombatSetLogic.SetCombatSkill_7), shown for the war pet's active skill.
    /// </summary>
    public enum EPreferenceDataPosition
    {
        AutoCombatSkillUseDrug_WarPetSkill = 7,
    }
}
