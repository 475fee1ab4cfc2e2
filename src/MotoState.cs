using UnityEngine;

/// <summary>
/// The player's saved state: coins, the selected bike (1 to 6) and what is bought and equipped.
/// </summary>
public class MotoState {
    public static int dola = 0;
    public static int state_moto = 1;
    public static bool[] buyMoto = new bool[6];
    /// <summary>
    /// Equipped slot 1 to 4, 0 for none.
    /// </summary>
    public static int state_coldWeapon = 0;
    public static int state_hotWeapon = 0;
    public static bool[] buyColdWeapon = new bool[4];
    public static bool[] buyHotWeapon = new bool[4];
    public static bool itemNitro = false;
    public static bool itemBlood = false;
}
