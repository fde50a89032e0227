using Garrevex;

/// <summary>
/// Confirm types that CG_ComfirmOperation sends back; each answers the GC confirm type of the same
/// number.
/// </summary>
public enum OperTipType
{
    DirectGoOnUse_AddVitality = (int)GCConfirmType.Type_GoOnUsed_AddVitality,
}
