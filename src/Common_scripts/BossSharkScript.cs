/// <summary>
/// Boss kind; EnemyScript.takeDamage kills it without lowering LMC.g_enemyUnitsRemaining.
/// </summary>
public class BossSharkScript : EnemyScript
{
    public void OnBossSpawn(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
