using UnityEngine;

/// <summary>
/// The container truck goes back to its start on a revive, as the taxi does.
/// </summary>
public class TankScrip : TaxiScrip {
}
