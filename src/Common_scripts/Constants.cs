/// <summary>
/// Static state shared across scripts: the level's shark total, the tutorial kill-shot flag and one
/// HUD.
/// </summary>
public static class Constants
{
    public static int totalEnemies;
    public static bool isTutorialKillShot;
    private static HUD mHud = new HUD();

    public static HUD getHud()
    {
        return mHud;
    }
}
