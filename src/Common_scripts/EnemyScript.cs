/*
 * Base of every shark: onSpawn sets health and logs the spawn. takeDamage kills at zero or below,
 * lowers the remaining count and updates the HUD for non-bosses, then returns the object to its
 * pool.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    protected float mHealth;

    protected void onSpawn(float health, bool isKillShot)
    {
        mHealth = health;
        Debug.Log(GetType().Name + " at " + transform.position + ", health " + health + (isKillShot ? ", kill shot" : ""));
    }

    //the boss is not one of the level's counted sharks
    public void takeDamage(float damage)
    {
        mHealth -= damage;
        if (mHealth > 0)
            return;
        if (!(this is BossSharkScript))
        {
            LMC.g_enemyUnitsRemaining--;
            Constants.getHud().updateHUD();
        }
        // Works only for objects that came from ObjectPool.Spawn, where their prefab is recorded.
        ObjectPoolExtensions.Recycle(this);
    }
}
