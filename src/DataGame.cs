/*
 * Stores player settings and ball ownership as PlayerPrefs ints, reading them again on every get
 * and writing them on every set. NOADS, IDBallSelect and IsRateGame read 0 until set, while SOUND
 * and MUSIC read 1.
 */
using UnityEngine;

public class DataGame : SingletonParent<DataGame>
{
    public int NOADS
    {
        get
        {
            return PlayerPrefs.GetInt("NOADS");
        }

        set
        {
            PlayerPrefs.SetInt("NOADS", value);
        }
    }
    public int IDBallSelect
    {
        get
        {
            return PlayerPrefs.GetInt("IDBallSelect");
        }

        set
        {
            PlayerPrefs.SetInt("IDBallSelect", value);
        }
    }
    public int SOUND
    {
        get
        {
            return PlayerPrefs.GetInt("SOUND", 1);
        }

        set
        {
            PlayerPrefs.SetInt("SOUND", value);
        }
    }
    public int MUSIC
    {
        get
        {
            return PlayerPrefs.GetInt("MUSIC", 1);
        }

        set
        {
            PlayerPrefs.SetInt("MUSIC", value);
        }
    }
    public int IsRateGame
    {
        get
        {
            return PlayerPrefs.GetInt("IsRateGame");
        }

        set
        {
            PlayerPrefs.SetInt("IsRateGame", value);
        }
    }

    public int GetBall(int id)
    {
        // Ball 0 counts as owned (1) until a value is stored; every other id defaults to 0, so
        // GetBall(3) gives 0 for a new player.
        return PlayerPrefs.GetInt("Ball" + id, id == 0 ? 1 : 0);
    }

    public void SetBall(int id, int value)
    {
        PlayerPrefs.SetInt("Ball" + id, value);
    }
}
