public class GraySharkScript : EnemyScript
{
    public void OnGrayShark(float health, bool isKillShot)
    {
        onSpawn(health, isKillShot);
    }
}
