/*
 * Holds four ball colors and the grey color that paint pieces start with. GetRandomColorCircleDTO
 * picks one list entry at random, and GetMainColorDTO returns the same grey instance to every
 * caller, so changing its fields changes what every later caller gets.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColorController : SingletonOneScene<ColorController>
{
    public List<ColorCircleDTO> lstColorCircle = new List<ColorCircleDTO>
    {
        new ColorCircleDTO { id = 0, colorMain = new Color32(0xe7, 0x4c, 0x3c, 0xff), colorCover = new Color32(0xf5, 0xb7, 0xb1, 0xff) },
        new ColorCircleDTO { id = 1, colorMain = new Color32(0x34, 0x98, 0xdb, 0xff), colorCover = new Color32(0xae, 0xd6, 0xf1, 0xff) },
        new ColorCircleDTO { id = 2, colorMain = new Color32(0x2e, 0xcc, 0x71, 0xff), colorCover = new Color32(0xab, 0xeb, 0xc6, 0xff) },
        new ColorCircleDTO { id = 3, colorMain = new Color32(0x9b, 0x59, 0xb6, 0xff), colorCover = new Color32(0xd7, 0xbd, 0xe2, 0xff) }
    };
    /// <summary>
    /// Id -1 keeps the neutral color apart from the list's ids 0 to 3.
    /// </summary>
    public ColorCircleDTO mainColor = new ColorCircleDTO { id = -1, colorMain = new Color32(0xdd, 0xdd, 0xdd, 0xff) };

    public ColorCircleDTO GetRandomColorCircleDTO()
    {
        // Range excludes its upper bound, so it yields indexes 0 to Count-1 and never goes past
        // the list.
        return lstColorCircle[Random.Range(0, lstColorCircle.Count)];
    }

    public ColorCircleDTO GetMainColorDTO()
    {
        return mainColor;
    }
}
