using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of ball indicators, cloned from objectOrigin as needed and reused afterwards. Create makes
/// sure there are enough clones, empties their fill child, recolors all of them, shows the first
/// count clones and restarts the fill index. IncreaseBall then fills one indicator per call, in
/// order.
/// </summary>
public class PanelNumberBall : MonoBehaviour
{
    public List<GameObject> lstChildObjectClone = new List<GameObject>();
    public GameObject objectOrigin;
    int id;
    public void Create(int count, ColorCircleDTO color)
    {
        id = 0;

        // For example, with 3 existing clones and a count of 5, two new clones are made; with a
        // count of 2, none are made and the extra clone is hidden below.
        if (lstChildObjectClone.Count < count)
        {
            // chưa đủ số lượng
            int c = count - lstChildObjectClone.Count;


            for(int i = 0; i < c; i++)
            {
                GameObject copy = Instantiate<GameObject>(objectOrigin, transform);
                lstChildObjectClone.Add(copy);
            }
        }

        for(int i = 0; i < lstChildObjectClone.Count; i++)
        {
            // Each clone's first child is its fill; turning it off empties the indicator.
            lstChildObjectClone[i].transform.GetChild(0).gameObject.SetActive(false);
        }

        SetColor(color);
        for (int i = 0; i < lstChildObjectClone.Count; i++)
        {
            if (i < count)
            {
                lstChildObjectClone[i].gameObject.SetActive(true);
            }
            else
            {
                lstChildObjectClone[i].gameObject.SetActive(false);
            }
        }

    }

    public void IncreaseBall()
    {
        // id counts the filled indicators; a call when id has reached the number of clones goes
        // past the end of the list.
        lstChildObjectClone[id].transform.GetChild(0).gameObject.SetActive(true);
        id++;
    }

    public void SetColor(ColorCircleDTO color)
    {
        for (int i = 0; i < lstChildObjectClone.Count; i++)
        {
            // The clone takes colorCover as its outline and its fill child takes colorMain.
            lstChildObjectClone[i].GetComponent<Image>().color = color.colorCover;
            lstChildObjectClone[i].transform.GetChild(0).GetComponent<Image>().color = color.colorMain;
        }
    }
}
