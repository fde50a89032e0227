/*
 * Empty ComponentBase subclass with no fields or methods of its own.
 */
using UnityEngine;
using Garrevex;

public class OfflineCompetitionRoundEffect : ComponentBase
{
}
