// Stand-in for the host project's skin renderer marker (SetSkinRenderType): the MonoBehaviour on a character model's renderer that says which skin part it draws.
using Games.GlobeDefine;
using UnityEngine;

public class SetSkinRenderType : MonoBehaviour
{
    public PlayerSkinType SkinType;
}
