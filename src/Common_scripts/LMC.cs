public static class LMC
{
    /// <summary>
    /// Counted sharks left; takeDamage lowers it, except for bosses.
    /// </summary>
    public static int g_enemyUnitsRemaining;
    //the level being played, from 1; set by the level select
    public static int g_currentLevel = 1;
}
