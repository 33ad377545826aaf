/// <summary>
/// Orange shark kind; spawning just forwards health and kill-shot flag to onSpawn.
/// </summary>
public class OrangeSharkScript : EnemyScript
{
    public void OnOrangeSharkSpawn(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
