// The enums below live in the namespace that their callers name, but many callers lack that using
// line; these aliases make each name resolve in every file of the assembly.
global using EEventType = Games.GlobeDefine.EEventType;
global using EMainChatBtnOpt = Games.GlobeDefine.EMainChatBtnOpt;
global using EMissionDataId = Garrevex.EMissionDataId;
global using GameDefine_Globe = Games.GlobeDefine.GameDefine_Globe;
