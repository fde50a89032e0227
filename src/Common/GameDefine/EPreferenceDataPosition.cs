namespace Games.GlobeDefine
{
    public enum EPreferenceDataPosition
    {
        AutoCombatSkillUseDrug_WarPetSkill = 0,
    }
}
