/// <summary>
/// Black shark kind; its spawn hook only passes health and kill-shot flag to onSpawn.
/// </summary>
public class BlackSharkScript : EnemyScript
{
    public void OnBlackSharkSpawn(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
