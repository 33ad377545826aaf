/*
 * Derives a level's numbers from LMC.g_currentLevel, read once at construction: 4 + 2*level sharks
 * (copied to Constants.totalEnemies), health 10*(type + 1) + 5*level, and a boss on every fifth
 * level.
 */
using UnityEngine;

public class AsLevelManager
{
    private int mLevel;
    private int mTotalEnemies;
    private int mGeneratedEnemies = 0;

    public AsLevelManager()
    {
        mLevel = LMC.g_currentLevel;
        mTotalEnemies = 4 + 2 * mLevel;
        Constants.totalEnemies = mTotalEnemies;
    }

    public bool IsBossLevel()
    {
        return mLevel % 5 == 0;
    }

    public int getTotalEnemies()
    {
        return mTotalEnemies;
    }

    public float getEnemyHealth(int pType)
    {
        return 10f * (pType + 1) + 5f * mLevel;
    }

    public float getBossHealth()
    {
        // Boss health counts as type 7, so at level 5 it is 10*8 + 5*5 = 105.
        return getEnemyHealth(7);
    }

    //one more type each level, -1 once all are out
    public int generateEnemyId()
    {
        if (mGeneratedEnemies >= mTotalEnemies)
            return -1;
        mGeneratedEnemies++;
        // Level 2 draws 0 or 1, as Range excludes Min(4, 2) = 2; from level 4 on the ids run 0 to
        // 3.
        return Random.Range(0, System.Math.Min(4, mLevel));
    }

    public bool isLastShark()
    {
        return mGeneratedEnemies == mTotalEnemies;
    }
}
