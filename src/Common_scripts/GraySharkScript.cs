/// <summary>
/// Gray shark kind, spawned through a hook that defers to onSpawn.
/// </summary>
public class GraySharkScript : EnemyScript
{
    public void OnGraySharkSpawn(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
