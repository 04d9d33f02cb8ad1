/*
 * Serializable color pair with an id: a main color and a cover color.
 */
using System;
using UnityEngine;

[Serializable]
public class ColorCircleDTO
{
    public int id;
    public Color colorMain;
    public Color colorCover;
}
