/*
 * Drives enemy waves for a level. Awake pools the four regular shark prefabs and collects spawn
 * points. startSpawning then creates the level manager, raises OnLevelStarted, and either sets the
 * fixed tutorial count or starts spawnRoutine. spawnRoutine keeps asking the level manager for
 * enemy ids while LMC.g_enemyUnitsRemaining stays above zero, marks the last shark as a kill-shot
 * one, and afterwards either spawns the boss or raises OnLevelCompleted. Every spawned enemy goes
 * into enemyList, which recycleAllEnemies and refreshList act on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class EnemySpawnManager : MonoBehaviour
{
    private const float COMMON_SPAWN_POINT = 50f;
    /// <summary>
    /// Tutorial wave size: tutorialSpawnRoutine splits it into three plain sharks and one kill-shot
    /// shark, and startSpawning writes it into both enemy counters while the tutorial has not been
    /// shown.
    /// </summary>
    private const int TUTORIAL_ENEMIES = 4;
    #region editor variables
    public GameObject SharkSpawnPointParent;
    /// <summary>
    /// Seconds spawnRoutine waits after the remaining-enemy counter drops to zero before it spawns
    /// the boss or raises OnLevelCompleted.
    /// </summary>
    public float levelCompleteOrBossShowDelay;
    public GameObject LevelCompleteFailPrefab;
    #endregion editor variables
    #region variables
    /// <summary>
    /// Seconds both spawn routines wait before their first spawn.
    /// </summary>
    private float mStartSpawnDelay = 3f;
    private float mGrenadeNextActiveTime = 0.05f;
    private float mBulletsTimerFirstStart;
    private int mTanksDestroyed = 0;
    private int mCoptersDestroyed = 0;
    private int mSoldiersDestroyed = 0;
    private int mTotalKillBonus = 0;
    private int mEnemyCountTutorial = 0;
    private float mPlayerHealth = 0f;
    private AsLevelManager asLevelManagerScript = null;
    #endregion variables
    /// <summary>
    /// Static, so one subscription covers every manager instance; raised by spawnRoutine on
    /// non-boss levels and by tutorialLevelComplete.
    /// </summary>
    public static event Action OnLevelCompleted;
    /// <summary>
    /// Raised at the very start of startSpawning, before the tutorial check;
    /// GameStatePersistenceManager takes energy on it.
    /// </summary>
    public static event Action OnLevelStarted;
    private void Awake()
    {
        // spawnEnemyWithDirection reads each string in subsets as a list of shark type digits from
        // 0 to 3.
        subsets = Methods.generateSubset("0123");
        Physics.gravity = new Vector3(0, -9.8f, 0);
        enemyList = new List<EnemyScript>();
        createPools();
        // Needs SharkSpawnPointParent assigned in the editor, since its children become the random
        // shark spawn points.
        saveSpawnPoints();
        pointCounter = 0;
    }

    public void startSpawning()
    {
        // A fresh level manager on every call. spawnTutorialSharks, spawnBoss and spawnSharks read
        // enemy health from it, so none of them may run before this.
        asLevelManagerScript = new AsLevelManager();
        if (OnLevelStarted != null)
        {
            OnLevelStarted();
        }
        if (asLevelManagerScript.IsBossLevel())
        {
            // The boss pool is created only on boss levels, holding a single object because
            // spawnBoss spawns one.
            ObjectPool.CreatePool<BossSharkScript>(bossPrefab, 1);
        }
        // The tutorial branch starts no coroutine here; onTutorialSpawning starts the tutorial
        // wave separately.
        if (!PreferenceManager.getGameTutorialShown())
        {
            //RESETTING TOTAL ENEMY COUNT 
            Constants.totalEnemies = TUTORIAL_ENEMIES;
            LMC.g_enemyUnitsRemaining = TUTORIAL_ENEMIES;
        }
        else
        {
            LMC.g_enemyUnitsRemaining = asLevelManagerScript.getTotalEnemies();
            StartCoroutine("spawnRoutine");
        }
        // The HUD is refreshed after the counters are set so it shows the new remaining count.
        Constants.getHud().updateHUD();
    }

    private void createPools()
    {
        ObjectPoolExtensions.CreatePool(graySharkPrefab);
        ObjectPoolExtensions.CreatePool(greenSharkPrefab);
        ObjectPoolExtensions.CreatePool(orangeSharkPrefab);
        ObjectPoolExtensions.CreatePool(blackSharkPrefab);
    }


    /// <summary>
    /// Cycles through tutorialPoints and wraps to the first after the last: with 3 points and
    /// quantity 4, the sharks use points 0, 1, 2, 0. Plain sharks are gray and sit at their
    /// tutorial point. Kill-shot sharks are green and sit at a random shark spawn point.
    /// Constants.isTutorialKillShot holds the flag for the whole call.
    /// </summary>
    public void spawnTutorialSharks(int quantity, bool isKillShot)
    {
        Constants.isTutorialKillShot = isKillShot;
        int i = 0;
        for (int j = 0; j < quantity; j++)
        {
            if (i >= this.tutorialPoints.Length)
                i = 0;
            Vector3 sharkspawnLocation = this.tutorialPoints[i].transform.position;
            i++;
            if (isKillShot)
            {
                GreenSharkScript greenShark = ObjectPoolExtensions.Spawn(greenSharkPrefab, getSharkSpawnPosition());

                greenShark.OnGreenSharkSpawn(asLevelManagerScript.getEnemyHealth(1), isKillShot);
                enemyList.Add(greenShark);
            }
            else
            {
                GraySharkScript grayShark = ObjectPoolExtensions.Spawn(graySharkPrefab, sharkspawnLocation);
                grayShark.OnGraySharkSpawn(asLevelManagerScript.getEnemyHealth(0), isKillShot);
                enemyList.Add(grayShark);
            }
        }
    }
    public void onTutorialSpawning()
    {
        StartCoroutine("tutorialSpawnRoutine");
    }

    /// <summary>
    /// Marks the tutorial as shown so the next startSpawning takes the normal branch.
    /// </summary>
    public void tutorialLevelComplete()
    {
        PreferenceManager.setGameTutorialShown(true);
        if (OnLevelCompleted != null)
        {
            OnLevelCompleted();
        }
    }

    #region spawn Boss
    public void spawnBoss()
    {
        BossSharkScript boss = ObjectPoolExtensions.Spawn(bossPrefab, bossSpawnPoint.position);
        Debug.Log("$$$$$$ Boss Health $$$$$$$$$$$$$$:" + asLevelManagerScript.getBossHealth());
        boss.OnBossSpawn(asLevelManagerScript.getBossHealth(), false);
        enemyList.Add(boss);
    }
    #endregion spawn Boss

    #region routine
    IEnumerator tutorialSpawnRoutine()
    {
        yield return new WaitForSeconds(mStartSpawnDelay);
        // Three plain sharks first, then one kill-shot shark, totalling TUTORIAL_ENEMIES; the
        // second call starts again at the first tutorial point.
        spawnTutorialSharks(TUTORIAL_ENEMIES - 1, false);
        spawnTutorialSharks(1, true);
    }

    IEnumerator spawnRoutine()
    {
        yield return new WaitForSeconds(mStartSpawnDelay);
        // This loop only spawns; the counter has to be lowered elsewhere for it to end.
        while (LMC.g_enemyUnitsRemaining > 0)
        {
            // While paused no shark spawns, but the wait below still runs, so the loop polls at
            // the last chosen interval.
            if (!Methods.isPaused())
            {
                int id = asLevelManagerScript.generateEnemyId();

                // An id of -1 means nothing spawns this pass, though the next delay is still
                // drawn.
                if (id != -1)
                {
                    // The flag is set after generateEnemyId, so it applies to the shark just
                    // generated; spawnSharks turns it green and clears the flag.
                    if (asLevelManagerScript.isLastShark())
                    {
                        isKillShotShark = true;
                    }
                    spawnSharks(id);
                }

                // Random gap between spawns: a draw of 300 to 550 divided by 100 gives 3.0 to 5.5
                // seconds, for example 412 gives 4.12 seconds.
                spawnTimer = Methods.getRandomNumber(300, 550) / 100f;
            }
            yield return new WaitForSeconds(spawnTimer);
        }
        yield return new WaitForSeconds(levelCompleteOrBossShowDelay);
        if (asLevelManagerScript.IsBossLevel())
        {
            spawnBoss();
        }
        else
        {
            if (OnLevelCompleted != null)
            {
                OnLevelCompleted();
            }
        }
    }

    /// <summary>
    /// Takes the next subset in round-robin order, with pointCounter wrapping by modulo, and spawns
    /// one shark per digit. For example "13" adds 2 to the remaining count, then spawns a green and
    /// a black shark. The count is raised before spawning so it covers the whole group.
    /// </summary>
    public void spawnEnemyWithDirection()
    {
        combinationString = subsets[pointCounter++ % subsets.Count];
        spawnDirections = new int[combinationString.Length];
        LMC.g_enemyUnitsRemaining += spawnDirections.Length;
        for (int i = 0; i < spawnDirections.Length; i++)
        {
            // Subtracting '0' turns the digit character into its number, so '2' gives 2.
            spawnDirections[i] = combinationString[i] - '0';
            spawnEnemy(spawnDirections[i], false);
        }
    }
    #endregion routine

    #region spawnSharks
    /// <summary>
    /// Types 0 to 3 map to gray, green, orange and black, and any other value spawns nothing. A
    /// pending kill-shot flag forces green, and clearing it at the end limits it to one shark.
    /// Health comes from getEnemyHealth with the same type index.
    /// </summary>
    private void spawnSharks(int pType)
    {
        if (isKillShotShark)
        {
            pType = 1;
        }
        switch (pType)
        {
            case 0:
                GraySharkScript greyShark = ObjectPoolExtensions.Spawn(graySharkPrefab, getSharkSpawnPosition());
                greyShark.OnGraySharkSpawn(asLevelManagerScript.getEnemyHealth(0), isKillShotShark);
                enemyList.Add(greyShark);
                break;
            case 1:
                GreenSharkScript GreenShark = ObjectPoolExtensions.Spawn(greenSharkPrefab, getSharkSpawnPosition());
                GreenShark.OnGreenSharkSpawn(asLevelManagerScript.getEnemyHealth(1), isKillShotShark);
                enemyList.Add(GreenShark);
                break;
            case 2:
                OrangeSharkScript OrangeShark = ObjectPoolExtensions.Spawn(orangeSharkPrefab, getSharkSpawnPosition());
                OrangeShark.OnOrangeSharkSpawn(asLevelManagerScript.getEnemyHealth(2), isKillShotShark);
                enemyList.Add(OrangeShark);
                break;
            case 3:
                BlackSharkScript BlackShark = ObjectPoolExtensions.Spawn(blackSharkPrefab, getSharkSpawnPosition());
                BlackShark.OnBlackSharkSpawn(asLevelManagerScript.getEnemyHealth(3), isKillShotShark);
                enemyList.Add(BlackShark);
                break;
            default:
                break;
        }
        isKillShotShark = false;
    }
    #endregion spawnSharks

    #region spawnEnemy
    private void spawnEnemy(int pEnemyType, bool isTutorial)
    {
        spawnSharks(pEnemyType);
    }
    #endregion spawnEnemy

    #region SpawnTutorialStage
    public void tutorialSpawn()
    {
        // The counter is raised by the five green sharks spawned below; spawnEnemy ignores its
        // isTutorial argument, so they take the normal spawnSharks path.
        LMC.g_enemyUnitsRemaining += 5;
        for (int i = 0; i < 5; i++)
        {
            spawnEnemy(1, true);
        }
    }
    #endregion SpawnTutorialStage

    #region getSharkSpawnPosition
    private Vector3 getSharkSpawnPosition()
    {
        if (sharkSpawnPointList == null)
        {
            Debug.Log("list null");
        }

        // Picks a random child of SharkSpawnPointParent; the int overload of Random.Range excludes
        // its upper bound, so every index stays valid for a non-empty list.
        return sharkSpawnPointList[UnityEngine.Random.Range(0, sharkSpawnPointList.Count)].transform.position;
    }
    #endregion  getSharkSpawnPosition
    #region calculateStageCompletionCash
    /// <summary>
    /// Sums the three destroyed counters with player health times 1.5, truncated, so 80 health adds
    /// 120. Boss levels also add getEnemyHealth(7).
    /// </summary>
    private int calculateStageCompletionCash()
    {
        int totalRewardAmount = mCoptersDestroyed + mTanksDestroyed + mSoldiersDestroyed + (int)(mPlayerHealth * 1.5f);

        if (asLevelManagerScript.IsBossLevel())
        {
            totalRewardAmount += ((int)asLevelManagerScript.getEnemyHealth(7));
        }//base reward on bosss health
        return totalRewardAmount;
    }
    #endregion  calculateStageCompletionCash

    #region saveSpawnPoints
    private void saveSpawnPoints()
    {
        sharkSpawnPointList = new List<GameObject>();
        // Iterating a Transform yields only its direct children, so deeper descendants are not
        // spawn points.
        foreach (Transform child in SharkSpawnPointParent.transform)
        {
            sharkSpawnPointList.Add(child.gameObject);
        }
    }
    #endregion saveSpawnPoints
    #region Refresh
    public void refreshList()
    {
        // Only drops references; pooled enemies stay active, so call recycleAllEnemies first if
        // they should return to the pool.
        enemyList.Clear();
    }
    #endregion Refresh
    #region getEnemyList
    public List<EnemyScript> getEnemyList()
    {
        return enemyList;
    }
    #endregion getEnemyList

    #region recycleAllEnemies
    public void recycleAllEnemies()
    {
        for (int i = 0; i < enemyList.Count; i++)
        {
            // Inactive entries are skipped so already recycled enemies are not recycled again; the
            // list itself is left unchanged.
            if (enemyList[i].gameObject.activeSelf)
            {
                ObjectPoolExtensions.Recycle(enemyList[i]);
            }
        }
    }
    #endregion
    #region variables
    private List<GameObject> sharkSpawnPointList;
    private List<EnemyScript> enemyList;
    private int tutorialEnemyCounter;
    List<string> subsets;
    int[] spawnDirections;
    String combinationString;
    int pointCounter;
    public GameObject[] tutorialPoints;
    #endregion

    #region ENEMY_PREFABS
    public GraySharkScript graySharkPrefab;
    public GreenSharkScript greenSharkPrefab;
    public OrangeSharkScript orangeSharkPrefab;
    public BlackSharkScript blackSharkPrefab;
    public BossSharkScript bossPrefab;
    #endregion ENEMY_PREFABS

    public void killSpawning()
    {
        // Stops both spawn routines and any other coroutine on this component; counters and
        // enemyList are left as they are.
        StopAllCoroutines();
    }
    /// <summary>
    /// Set by spawnRoutine for the last shark and consumed by the next spawnSharks call.
    /// </summary>
    bool isKillShotShark;
    public Transform bossSpawnPoint;


    /// <summary>
    /// Holds the last random delay; the initial 1 second is used only if the game is paused on the
    /// first loop pass.
    /// </summary>
    float spawnTimer = 1f;

    public AsLevelManager getLevelManager()
    {
        return asLevelManagerScript;
    }
}
