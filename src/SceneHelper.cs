using System;

/// <summary>
/// The scene's helper that GameManager makes beside PhysicHelper and NavHelper; the code asks
/// nothing of it yet.
/// </summary>
public class SceneHelper
{
}
