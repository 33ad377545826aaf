using UnityEngine;

public class HUD
{
    //on this host the console is the screen
    public void updateHUD()
    {
        Debug.Log("HUD: sharks " + LMC.g_enemyUnitsRemaining + "/" + Constants.totalEnemies);
    }
}
