/*
 * Lists the difficulty levels: how many balls finish each level and how many paint pieces its
 * circle shows.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameConfig : SingletonOneScene<GameConfig>
{
    public List<Level> lstLevel = new List<Level>
    {
        new Level { countBallToNextLevel = 3, numberPaintInCircle = 4 },
        new Level { countBallToNextLevel = 4, numberPaintInCircle = 5 },
        new Level { countBallToNextLevel = 5, numberPaintInCircle = 6 },
        new Level { countBallToNextLevel = 6, numberPaintInCircle = 8 },
        new Level { countBallToNextLevel = 8, numberPaintInCircle = 10 }
    };

    public Level GetLevel(int id)
    {
        // Ids past the end reuse the last level, so level 7 gets the entry with 8 balls and 10
        // pieces.
        return lstLevel[System.Math.Min(id, lstLevel.Count - 1)];
    }
}
