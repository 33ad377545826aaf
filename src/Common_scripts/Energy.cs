/*
 * Lazily made singleton of current energy and a tick timestamp, copied to and from PlayerPrefs;
 * with nothing saved, Load gives 100 and 0.
 */
using UnityEngine;

public class Energy
{
    private const int FULL_ENERGY = 100;
    private static Energy INSTANCE;
    public int CurrentEnergy;
    public long LastTimeStampTicks;

    public static Energy GetInstance()
    {
        if (INSTANCE == null)
        {
            // Set before Load, because Load calls GetInstance and would otherwise recurse without
            // end.
            INSTANCE = new Energy();
            Load();
        }
        return INSTANCE;
    }

    public static void Load()
    {
        Energy energy = GetInstance();
        energy.CurrentEnergy = PlayerPrefs.GetInt("CurrentEnergy", FULL_ENERGY);
        energy.LastTimeStampTicks = long.Parse(PlayerPrefs.GetString("LastTimeStampTicks", "0"));
    }

    public static void Save()
    {
        PlayerPrefs.SetInt("CurrentEnergy", GetInstance().CurrentEnergy);
        PlayerPrefs.SetString("LastTimeStampTicks", GetInstance().LastTimeStampTicks.ToString());
    }
}
