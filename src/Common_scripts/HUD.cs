/*
 * Logs remaining against total sharks, for example "HUD: sharks 3/6".
 */
using UnityEngine;

public class HUD
{
    public void updateHUD()
    {
        Debug.Log("HUD: sharks " + LMC.g_enemyUnitsRemaining + "/" + Constants.totalEnemies);
    }
}
