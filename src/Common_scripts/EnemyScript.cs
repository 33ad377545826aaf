using UnityEngine;

public class EnemyScript : MonoBehaviour
{
    protected float mHealth;

    protected void onSpawn(float health, bool isKillShot)
    {
        mHealth = health;
        Debug.Log(GetType().Name + " at " + transform.position + ", health " + health + (isKillShot ? ", kill shot" : ""));
    }
}
