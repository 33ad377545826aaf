/// <summary>
/// Green shark kind; its spawn hook sets health through EnemyScript.onSpawn.
/// </summary>
public class GreenSharkScript : EnemyScript
{
    public void OnGreenSharkSpawn(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
